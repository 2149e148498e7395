/*
 * Checks user credentials against the Personnel table and manages the logged-in user and stored
 * passwords. Login calls CheckLogin, then sets Personnel.CurrentUser and raises LoginCompleted, or
 * raises LoginFailed. Stored passwords are Encryption64.Encrypt output under one fixed key, so
 * GetPassword can turn them back into plain text. SetPassword and ChangePassword both load the row
 * by login name and overwrite its stored value.
 */
using System;
using TelreRo.Common;

using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;

using MyGeneration.dOOdads;

using System.Windows.Forms;
using TelreRo.TrainingManager.Presenters;

namespace TelreRo.TrainingManager
{
    internal class UserAccount
    {
        #region Events
        public static event EventHandler LoginCompleted;
        public static event EventHandler LoginFailed;
        public static event EventHandler LogoffRequested;
        
        #endregion

        /// <summary>
        /// Raises its events with a null sender and null arguments.
        /// </summary>
        public static void Login(string loginName, string password)
        {
            if (CheckLogin(loginName, password))
            {
                // CurrentUser is assigned before LoginCompleted fires, so handlers already see the
                // new user.
                Personnel.CurrentUser = new TrainingManagerUser(loginName);
                if (LoginCompleted != null)
                {
                    LoginCompleted.Invoke(null, null);
                }
            }
            else
            {
                if (LoginFailed != null)
                {
                    LoginFailed.Invoke(null, null);
                }
            }
        }

        /// <summary>
        /// Checks LoginName and Password against the databse to determine if credentials are valid
        /// </summary>
        /// <param name="loginName">String</param>
        /// <param name="password">String</param>
        /// <returns>True/False</returns>
        public static bool CheckLogin(string loginName, string password)
        {
            Personnel personnel = new Personnel();
            personnel.Where.LOGINNAME.Value = loginName;
            personnel.Where.LOGINNAME.Operator = WhereParameter.Operand.Equal;
            personnel.Where.LOGINNAME.Conjuction = WhereParameter.Conj.And;

            // The password is encrypted the same way it was stored, so the match is made on the
            // encrypted text.
            personnel.Where.PASSWORDHASH.Value = GetPasswordHash(password);
            personnel.Where.PASSWORDHASH.Operator = WhereParameter.Operand.Equal;
            personnel.Where.PASSWORDHASH.Conjuction = WhereParameter.Conj.And;
            personnel.Query.Load();
            // RowCount is tested first so IsEmployed is never read from an empty result; a correct
            // password for a person who is not employed still fails.
            return personnel.RowCount > 0 && personnel.IsEmployed;
        }

        public static void Logoff()
        {
            Personnel.CurrentUser = null;
            if (LogoffRequested != null)
            {
                LogoffRequested.Invoke(null, null);
            }
        }
        
        /// <summary>
        /// Encrypt and Decrypt both use this key, so changing it leaves every stored value
        /// unreadable and makes every existing login fail.
        /// </summary>
        private static string key
        {
            get
            {
                return "ENCRYPTION_KEY_PLACEHOLDER";
            }
        }

        public static string GetPasswordHash(string password)
        {
            return Encryption64.Encrypt(password, key);
        }

        public static string GetPassword(string passwordHash)
        {
            // Null or empty input returns an empty string without calling Decrypt.
            if (String.IsNullOrEmpty(passwordHash))
            {
                return String.Empty;
            }
            return Encryption64.Decrypt(passwordHash, key);
        }

        public static void SetPassword(string loginName, string password)
        {
            // Allowed only when users set their own password or the current user is a system
            // administrator; CurrentUser must already be set.
            if (Personnel.CurrentUser.LOGINNAME != loginName
                && !Personnel.CurrentUser.IsSystemAdministrator )
            {
                throw new TrainingRecordAccessDeniedException();
            }

            Personnel item = new Personnel();
            item.Where.LOGINNAME.Value = loginName;
            item.Where.LOGINNAME.Operator = WhereParameter.Operand.Equal;
            item.Query.Load();
            item.PASSWORDHASH = GetPasswordHash(password);
            item.Save();
        }

        /// <summary>
        /// Needs no logged-in user: the caller proves identity with the current password, and
        /// CheckLogin also requires the person to be employed.
        /// </summary>
        public static void ChangePassword(string loginName, string newPassword, string currentPassword)
        {
            if (!CheckLogin(loginName, currentPassword))
            {
                throw new TrainingRecordAccessDeniedException();
            }

            Personnel item = new Personnel();
            item.Where.LOGINNAME.Value = loginName;
            item.Where.LOGINNAME.Operator = WhereParameter.Operand.Equal;
            item.Query.Load();
            
            item.PASSWORDHASH = GetPasswordHash(newPassword);
            // Saved with SaveWithoutAuthorizationCheck rather than the Save used in SetPassword.
            item.SaveWithoutAuthorizationCheck();
        }

    }
}
