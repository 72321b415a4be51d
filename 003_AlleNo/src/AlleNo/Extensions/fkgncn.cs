/*
 * Attribute for properties that names a method by declaring type and method name, resolves it once
 * into a cached fkgnjn delegate, and hands it out wrapped in an fkgncm with no target type.
 */
using System;
using System.Reflection;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class fkgncn : fkgnea
    {
        private fkgnjn action;
        private Type declaringType;
        private string methodName = string.Empty;
        public override fkgneb yrlkor
        {
            get
            {
                // The delegate is resolved lazily and cached; a cached delegate skips the lookup.
                if (this.action == null)
                {
                    if (this.declaringType == null)
                    {
                        throw new ArgumentNullException(fkgozf.fmodpk(956637));
                    }
                    if (!string.IsNullOrEmpty(this.methodName))
                    {
                        MethodInfo method = this.declaringType.GetMethod(this.methodName, (BindingFlags)fkgozg.fmodpn(391));
                        if (method != null)
                        {
                            ParameterInfo[] parameters = method.GetParameters();
                            // Binds only when the parameter count and the parameter type (object)
                            // fit fkgnjn; otherwise action stays null and the check below throws.
                            if (parameters.Length == fkgozg.fmodpn(0) && parameters[fkgozg.fmodpn(1)].ParameterType == typeof(object))
                            {
                                // This CreateDelegate overload binds without a target instance, so
                                // the method must be static.
                                this.action = (fkgnjn)Delegate.CreateDelegate(typeof(fkgnjn), method);
                            }
                        }
                    }
                }
                // Reached when the method name is empty, the method is not found or its signature
                // does not fit.
                if (this.action == null)
                {
                    throw new ArgumentException(fkgnbn.bxhjto(fkgnbn.nbxnyb, this.methodName));
                }
                return new fkgncm(this.action);
            }
        }
        public Type jxeioe
        {
            get
            {
                return this.declaringType;
            }
            set
            {
                this.declaringType = value;
                // Clearing the cached delegate forces the next yrlkor read to resolve the method
                // again with the new type.
                this.action = null;
            }
        }
        public string jxeiof
        {
            get
            {
                return this.methodName;
            }
            set
            {
                this.methodName = value;
                // Same reset as for jxeioe, so a renamed method is looked up again.
                this.action = null;
            }
        }
    }
}
