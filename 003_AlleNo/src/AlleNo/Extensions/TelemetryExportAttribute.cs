/*
 * Declares a class-only attribute that carries one fixed name, read back through Name.
 */
namespace AlleNo.Extensions
{

    [System.AttributeUsage(System.AttributeTargets.Class)]
    internal class TelemetryExportAttribute : System.Attribute
    {
        public string Name
        {
            get
            {
                return name;
            }
        }

        public TelemetryExportAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Set once in the constructor; a null argument is kept as null.
        /// </summary>
        readonly string name;
    }
}
