using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This class manages the formation of node extensions.
    /// </summary>
    internal static class qqypzc
    {
        /// <summary>
        /// Creates the extension for the given node type and registers it with the model.
        /// </summary>
        /// <param name="nodeType">Parameter determining the extension to be returned.</param>
        /// <param name="context">Cell context that was analyzed.</param>
        /// <param name="model">
        ///     Represents the model used to parse the formula, within the namespace
        ///     <see cref="T:IronXL.Formulas" />.
        /// </param>
        private static qqypyx CreateExtension(qqypyy nodeType, qqypwf context, qqypyr model)
        {
            qqypyx extension;
            // Every branch sets pxlqzv to the given context before the type-specific steps.
            switch (nodeType)
            {
                case qqypyy.vwwmmn:
                    extension = new qqypyq();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmo:
                    extension = new qqypyi();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmp:
                    extension = new qqypzd();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmq:
                    extension = new qqypyk();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmr:
                    extension = new qqypym();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmms:
                    extension = new qqypyo();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmt:
                    extension = new qqypys();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmu:
                    extension = new qqypyj();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmv:
                    extension = new qqypyt();
                    extension.pxlqzv = context;
                    break;
                case qqypyy.vwwmmw:
                    extension = new qqypyl();
                    extension.pxlqzv = context;
                    break;
                default:
                    // Any node type not listed here throws, so new node types must be added to
                    // this switch.
                    throw qqypvx.oiqgvz();
            }
            // The node type is recorded before the model and the cache see the extension.
            extension.caxlih(nodeType);
            // With a null model the extension is neither handed to a model nor cached, and only
            // the caller holds it.
            if (model != null)
            {
                // The model receives the extension before it is stored in the cache.
                model.mlggce(extension);
                qqypzb.reemuh(model, extension);
            }
            return extension;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the <see cref="T:AlleNo.qqypyq" /> node contains.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the <see cref="T:AlleNo.qqypyq" /> node.</param>
        public static qqypyq xkjkri(qqypwf context, qqypyq model)
        {
            qqypyq extension = (qqypyq)CreateExtension(qqypyy.vwwmmn, context, model);
            extension.caxlif(qqypyu.nsknvqg);
            return extension;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains <see cref="F:AlleNo.qqypyy.vwwmmo" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the node.</param>
        public static qqypyi xkjkrj(qqypwf context, qqypyp model)
        {
            qqypyi extension = (qqypyi)CreateExtension(qqypyy.vwwmmo, context, model);
            // Changes after CreateExtension apply to the same instance the model and cache already
            // hold.
            extension.pxlqzv = context;
            extension.ylvdka(null);
            extension.ylvdjr(null);
            extension.ylvdjj(false);
            extension.caxlif(qqypyu.nsknvqa);
            extension.ylvdjy(null);
            return extension;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains.
        /// <see cref="F:AlleNo.qqypyy.vwwmmq" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the node.</param>
        public static qqypyk xkjkrk(qqypwf context, qqypyi model)
        {
            // These factories use "as", so a type mismatch returns null, whereas the casts in the
            // other factories throw.
            return CreateExtension(qqypyy.vwwmmq, context, model) as qqypyk;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains.
        /// <see cref="F:AlleNo.qqypyy.vwwmms" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the node.</param>
        public static qqypyo xkjkrm(qqypwf context, qqypyi model)
        {
            return CreateExtension(qqypyy.vwwmms, context, model) as qqypyo;
        }

        /// <summary>
        /// Retrieves the node type and the extension components containing the node
        /// <see cref="F:AlleNo.qqypyy.vwwmmt" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the node.</param>
        public static qqypys xkjkrn(qqypwf context, qqypyi model)
        {
            return CreateExtension(qqypyy.vwwmmt, context, model) as qqypys;
        }

        /// <summary>
        /// Retrieves the node type and the extension components containing the node
        /// <see cref="F:AlleNo.qqypyy.vwwmmu" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Content of the extension related to the node.</param>
        public static qqypyj xkjkro(qqypwf context, qqypyi model)
        {
            return CreateExtension(qqypyy.vwwmmu, context, model) as qqypyj;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains.
        /// <see cref="F:AlleNo.qqypyy.vwwmmp" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Contents of the extension related to the node.</param>
        /// <param name="row">Row of the cell from which the name was extracted.</param>
        /// <param name="column">Column of the cell from which the name was extracted.</param>
        public static qqypzd xkjkrp(qqypwf context, qqypyo model, int row, int column)
        {
            qqypzd extension = (qqypzd)CreateExtension(qqypyy.vwwmmp, context, model);
            // Cell-reference extensions start with the next node allowed to be a method name.
            extension.jgixto(true);
            extension.jgixtq(row);
            extension.jgixts(column);
            extension.caxlif(qqypyu.nsknvqb);
            return extension;
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains.
        /// <see cref="F:AlleNo.qqypyy.vwwmmv" />.
        /// </summary>
        public static qqypyt xkjkrr()
        {
            // With no context and no model, this extension is never registered or cached.
            return (qqypyt)CreateExtension(qqypyy.vwwmmv, null, null);
        }

        /// <summary>
        /// Retrieves the node type and the extension components that the node contains.
        /// <see cref="F:AlleNo.qqypyy.vwwmmw" />.
        /// </summary>
        /// <param name="context">Parameter determining the extension to be returned.</param>
        /// <param name="model">Model used to parse the formula.</param>
        public static qqypyl xkjkrs(qqypwf context, qqypyr model)
        {
            qqypyl extension = (qqypyl)CreateExtension(qqypyy.vwwmmw, context, model);
            extension.pxlqyq = true;
            // This second call runs after registration, so the model and the cache saw the earlier
            // vwwmmw value.
            extension.caxlih(qqypyy.vwwmmt);
            return extension;
        }
    }
}
