// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the enums they name, with only the values they use, and the converter that
// lets the setting KryptonPalette keep its default text "Office 2007 - Blue".
using System;
using System.ComponentModel;
using System.Globalization;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Office2007Blue
    }

    /// <summary>
    /// The palette choice kept in the settings. Its text form is the display name
    /// ("Office 2007 - Blue"), read and written by PaletteModeManagerConverter.
    /// </summary>
    [TypeConverter(typeof(PaletteModeManagerConverter))]
    public enum PaletteModeManager
    {
        Office2007Blue
    }

    public enum ButtonCheckState
    {
        Unchecked,
        Checked
    }

    public enum ButtonStyle
    {
        LowProfile
    }

    public enum HeaderStyle
    {
        Primary
    }

    public enum LabelStyle
    {
        NormalControl
    }

    /// <summary>
    /// Callers also assign raw values outside these names (for example 23), so setters keep
    /// whatever they are given.
    /// </summary>
    public enum PaletteBackStyle
    {
        Control,
        ControlClient,
        ControlRibbon,
        PanelClient
    }

    public enum PaletteBorderStyle
    {
        ControlRibbon
    }

    public enum PaletteColorStyle
    {
        Switch25,
        RoundedTopLeftWhite
    }

    public enum PaletteRelativeEdgeAlign
    {
        Near
    }

    /// <summary>
    /// Reads and writes PaletteModeManager values by their display names, so that the settings
    /// system can create the value from "Office 2007 - Blue" and save it back as the same text.
    /// Plain enum names still convert through EnumConverter.
    /// </summary>
    public class PaletteModeManagerConverter : EnumConverter
    {
        private static readonly PaletteModeManager[] values = new PaletteModeManager[] { PaletteModeManager.Office2007Blue };
        private static readonly string[] names = new string[] { "Office 2007 - Blue" };

        public PaletteModeManagerConverter()
            : base(typeof(PaletteModeManager))
        {
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    if (string.Equals(names[i], text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return values[i];
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PaletteModeManager)
            {
                int index = Array.IndexOf(values, (PaletteModeManager)value);
                if (index >= 0)
                {
                    return names[index];
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
