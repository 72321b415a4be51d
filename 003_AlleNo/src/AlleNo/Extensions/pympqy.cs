/*
 * Represents a node that refers to a property and resolves it on demand to a PropertyInfo on the
 * runtime declaring type. The constructor stores the property and its declaring type as a pympsd.
 * khgccr repeats the search each time it is read, matching first on metadata definition and then
 * on parameter types, and throws from pympmr.vtibvf when nothing matches.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class pympqy : pympqp
    {
        private readonly pympsd propertyReference;

        public pympqy(pymprt type, pymppm property, pymprj declaringType) : base((pympog) pymsha.mckicj(48), type)
        {
            propertyReference = new pympsd(property, declaringType);
        }

        public pympsd khgccq => propertyReference;

        public PropertyInfo khgccr
        {
            get
            {
                pymprj declaringType = khgccq.ftvywb;
                Type type = declaringType.wtmfku;
                pymppm property = khgccq.nprtqq();
                pympru parameterTypes = pymprw.tmiqkg(property.lwiquw, declaringType, null);
                PropertyInfo propertyInfo = property.wynudm;
                // Non-generic, non-nested declaring types are replaced by the stored
                // PropertyInfo's own DeclaringType.
                if (!type.IsGenericType && !type.IsNested)
                {
                    type = propertyInfo.DeclaringType;
                }

                PropertyInfo[] properties = type.GetProperties((BindingFlags) pymsha.mckicj(8));
                foreach (PropertyInfo candidate in properties)
                {
                    if (!candidate.HasSameMetadataDefinitionAs(propertyInfo))
                    {
                        continue;
                    }

                    bool matches = true;
                    // Parameters come from the setter when there is one and from the getter
                    // otherwise. A setter lists any index parameters before its value parameter,
                    // so the leading positions compared below line up for either accessor.
                    ParameterInfo[] parameters = ((!(candidate.GetSetMethod(nonPublic: true) != null))
                        ? candidate.GetGetMethod(nonPublic: true).GetParameters()
                        : candidate.GetSetMethod(nonPublic: true).GetParameters());
                    for (var i = 0; i < parameterTypes.sigeol; i++)
                    {
                        if (!takjbs(parameters[i].ParameterType, parameterTypes[i].wtmfku))
                        {
                            matches = false;
                            break;
                        }
                    }

                    if (matches)
                    {
                        return candidate;
                    }
                }

                throw pympmr.vtibvf();
            }
        }
    }
}
