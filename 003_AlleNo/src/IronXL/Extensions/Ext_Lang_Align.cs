/*
 * Declares four markup tree node types that mostly hold child nodes and values assigned after
 * construction. BlockNode, BoxNode and IndentedCodeBlockNode get a fixed source from SourcedNode
 * through their constructor argument. SuperscriptNode instead works out its source from its
 * children. BoxNode turns its Location and its source's kind into offsets, and each constructor
 * passes its own yexobu kind to the base.
 */
namespace IronXL.Extensions
{
    /// <summary>
    /// Left and Right stay null until a caller assigns them; nothing here checks that both are set.
    /// </summary>
    internal sealed class BlockNode : SourcedNode
    {
        private MarkupNode left;
        private MarkupNode right;

        public BlockNode(yexogo parentMdNode) : base(yexobu.Block, parentMdNode)
        {
        }

        public MarkupNode Left
        {
            get
            {
                return this.left;
            }
            set
            {
                this.left = value;
            }
        }
        public MarkupNode Right
        {
            get
            {
                return this.right;
            }
            set
            {
                this.right = value;
            }
        }
    }

    internal sealed class SuperscriptNode : MarkupNode
    {
        private MarkupNode content;

        private yexoek token;

        public SuperscriptNode() : base(yexobu.Superscript)
        {

        }

        public MarkupNode Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
        public yexoek Token
        {
            get
            {
                return this.token;
            }
            set
            {
                this.token = value;
            }
        }

        /// <summary>
        /// Prefers the source of Content and only falls back to Token's ghigek source when that is
        /// null, so Content must already be assigned or this throws; Token is needed only in the
        /// fallback case.
        /// </summary>
        public override yexogo Source
        {
            get
            {
                yexogo res = this.Content.Source;
                if (res == null) res = this.Token.ghigek.Source;
                return res;
            }
        }
    }

    internal sealed class BoxNode : SourcedNode
    {
        private MarkupNode item;
        private yexoax location;

        public BoxNode(yexogo parentMdNode) : base(yexobu.Box, parentMdNode)
        {

        }
        public MarkupNode Item
        {
            get
            {
                return this.item;
            }
            set
            {
                this.item = value;
            }
        }
        /// <summary>
        /// Compares Item against what Source.pgfgqi() returns; both Item and the constructor's
        /// source must be non-null for this to run.
        /// </summary>
        public bool ItemMatchesSource
        {
            get
            {
                return this.Item.xvsyjj(this.Source.pgfgqi());
            }
        }
        public yexoax Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }
        public ulong Offset
        {
            get
            {
                return this.Location.lnbwfb;
            }
        }
        /// <summary>
        /// Uses the location's lnbwfb only when Source.pgfgqh() reports one of the eight string or
        /// fragment kinds listed; for example a ParagraphFragment parent with lnbwfb 12 gives 12,
        /// while any other kind gives 0.
        /// </summary>
        public long ContextOffset
        {
            get
            {
                var parentKind = this.Source.pgfgqh();
                switch (parentKind)
                {
                    case yexoca.PlainString:
                    case yexoca.DelimitedString:
                    case yexoca.InlineString:
                    case yexoca.VerbatimString:
                    case yexoca.SmartString:
                    case yexoca.HeadingFragment:
                    case yexoca.ParagraphFragment:
                    case yexoca.SentenceFragment:
                        return this.Location.lnbwfb;
                    default:
                        return 0;
                }
            }
        }
    }

    internal sealed class IndentedCodeBlockNode : SourcedNode, yexofe
    {
        private MarkupNode content;
        private yexohc info;

        public IndentedCodeBlockNode(yexogo source) : base(yexobu.IndentedCodeBlock, source)
        {

        }

        public MarkupNode xlofnv
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
        /// <summary>
        /// Write-only: info is stored but this type offers no getter for it.
        /// </summary>
        public yexohc Info
        {
            set
            {
                this.info = value;
            }
        }
    }
}
