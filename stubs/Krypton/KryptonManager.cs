// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), written for this project
// from its callers: the global palette component the designers drop onto forms. It only joins
// the form's component container; the palette is not applied.
using System.ComponentModel;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonManager : Component
    {
        public KryptonManager()
        {
        }

        public KryptonManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
