/*
 * Defines the base markup node and most of the node kinds built on it. MarkupNode carries the kind
 * fixed at construction plus mutable flags, text, tag, anchor and open/closed state. SourcedNode
 * adds a source fixed by its constructor, and other subclasses either derive Source from a child
 * or keep the base's null. Most nodes are plain holders whose children are assigned after
 * construction. LinkNode joins two nodes as a head and a tail, and MarkupNodeEnumerator walks such
 * a chain: it yields each head in turn and then the last tail that is not itself a LinkNode, which
 * is how Count measures a sequence.
 */
namespace IronXL.Extensions
{
    using System;

    /// <summary>
    /// Root of every node kind here; Kind is read-only after the constructor, while everything else
    /// can be changed at any time.
    /// </summary>
    internal abstract class MarkupNode
    {
        protected MarkupNode(yexobu kind)
        {
            this.Kind = kind;
        }

        internal object Tag { get; set; }

        internal yexogo Anchor { get; set; }
        public yexobu Kind { get; }
        /// <summary>
        /// Flags is a bit set; IsEscaped and IsVoid in subclasses each test one bit of it.
        /// </summary>
        public yexoby Flags { get; set; }

        public bool Marked { get; set; }

        /// <summary>
        /// Close is virtual, but SetClosed sets the same flag without going through it, so anything
        /// an override adds to Close is skipped by callers of SetClosed.
        /// </summary>
        public virtual void Close()
        {
            this.IsClosed = true;
        }
        public string Text { get; set; }

        /// <summary>
        /// The base answer is null; subclasses that store a source or have a child to ask override
        /// this.
        /// </summary>
        public virtual yexogo Source
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Always the opposite of IsClosed; a node starts open because IsClosed defaults to false.
        /// </summary>
        public bool IsOpen
        {
            get { return this.IsClosed == false; }
        }

        public bool IsClosed { get; private set; }

        public void SetClosed()
        {
            this.IsClosed = true;
        }
    }

    /// <summary>
    /// Walks a chain of LinkNodes; pendingLink is the link whose Head is current, or null once
    /// current is the final, non-link node.
    /// </summary>
    internal sealed class MarkupNodeEnumerator
    {
        private LinkNode pendingLink;

        private MarkupNode current;

        /// <summary>
        /// Starts positioned on the first element: the Head if node is a LinkNode, otherwise node
        /// itself.
        /// </summary>
        public MarkupNodeEnumerator(MarkupNode node)
        {
            this.Reset(node);
        }

        /// <summary>
        /// Finished only when both fields are null, so a LinkNode whose Head is null still counts
        /// as one position with a null Current.
        /// </summary>
        public bool IsFinished()
        {
            if (this.current == null && this.pendingLink == null) return true;
            return false;
        }

        /// <summary>
        /// Returns null once finished, and also while sitting on a link whose Head is null.
        /// </summary>
        public MarkupNode Current()
        {
            return this.current;
        }

        /// <summary>
        /// After a link, moves into its Tail, which may be another link or the final node; after a
        /// non-link node nothing is left, so current is cleared. Calling it once finished does
        /// nothing.
        /// </summary>
        public void MoveNext()
        {
            if (this.IsFinished())
            {
                return;
            }

            if (this.pendingLink != null) this.Reset(this.pendingLink.Tail);
            else this.current = null;
        }

        /// <summary>
        /// Trace for Link(A, Link(B, C)): the positions are A, B and C, so the result is 3. A null
        /// node gives 0, and Link(A, null) gives 1 because resetting on the null tail finishes the
        /// walk. The Tail chain must end; one that leads back to an earlier LinkNode never
        /// finishes.
        /// </summary>
        public static int Count(MarkupNode node)
        {
            var total = 0;
            var en = new MarkupNodeEnumerator(node);
            while (en.IsFinished() == false)
            {
                total = total + 1;
                en.MoveNext();
            }
            return total;
        }

        /// <summary>
        /// A LinkNode itself is never current; only its Head is exposed, and the link is kept to
        /// reach its Tail.
        /// </summary>
        private void Reset(MarkupNode node)
        {
            LinkNode multinode;
            if ((multinode = node as LinkNode) != null) {
                this.pendingLink = multinode;
                this.current = multinode.Head;
                return;
            }
            this.pendingLink = null;
            this.current = node;
        }
    }

    /// <summary>
    /// Shared base for nodes with content, a target and attributes, all assigned after
    /// construction; the kind comes from the subclass.
    /// </summary>
    internal abstract class LinkedContentNode : SourcedNode
    {
        private MarkupNode content;
        private yexohf target;
        private yexohe attributes;

        protected LinkedContentNode(yexobu kind, yexogo source) : base(kind, source)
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
        public yexohf Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }
        public yexohe Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                this.attributes = value;
            }
        }
    }
    /// <summary>
    /// The source is fixed at construction and never changes; it is null if the caller passed null.
    /// </summary>
    internal abstract class SourcedNode : MarkupNode
    {
        private readonly yexogo source;

        protected SourcedNode(yexobu type, yexogo source) : base(type)
        {
            this.source = source;
        }

        public override yexogo Source
        {
            get
            {
                return this.source;
            }
        }
    }

    /// <summary>
    /// Holds content through the xlofnv member used by the other yexofe implementations here,
    /// alongside its indentation.
    /// </summary>
    internal sealed class IndentedTextNode : SourcedNode, yexofe
    {
        private MarkupNode content;
        private yexohd indentation;

        public IndentedTextNode(yexogo source) : base(yexobu.IndentedText, source)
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
        public yexohd Indentation
        {
            get
            {
                return this.indentation;
            }
            set
            {
                this.indentation = value;
            }
        }
    }

    /// <summary>
    /// Content and range are readonly and set only by the constructor, unlike the settable children
    /// of most other nodes here.
    /// </summary>
    internal sealed class UnknownContentTextNode : SourcedNode
    {
        private readonly yexoda content;
        private readonly yexogb range;

        public UnknownContentTextNode(yexoda content, yexogb range, yexogo source) : base(yexobu.UnknownContentText, source)
        {
            this.content = content;
            this.range = range;
        }

        public yexoda Content
        {
            get
            {
                return this.content;
            }
        }
        public yexogb Range
        {
            get
            {
                return this.range;
            }
        }
    }

    /// <summary>
    /// Carries nothing beyond its kind and source.
    /// </summary>
    internal sealed class HtmlEntityNode : SourcedNode
    {
        public HtmlEntityNode(yexogo source) :base(yexobu.HtmlEntity, source)
        {

        }
    }

    /// <summary>
    /// Has no source of its own, so Source returns the base's null; the enumerator reads Head and
    /// Tail to walk a sequence.
    /// </summary>
    internal sealed class LinkNode : MarkupNode
    {
        private MarkupNode head;

        private MarkupNode tail;

        public LinkNode() : base(yexobu.Link)
        {

        }

        public MarkupNode Head
        {
            get
            {
                return this.head;
            }
            set
            {
                this.head = value;
            }
        }
        public MarkupNode Tail
        {
            get
            {
                return this.tail;
            }
            set
            {
                this.tail = value;
            }
        }
    }

    internal sealed class HyperlinkNode : MarkupNode
    {
        private yexodd reference;

        public HyperlinkNode() : base(yexobu.Hyperlink)
        {

        }

        public yexodd Reference
        {
            get
            {
                return this.reference;
            }
            set
            {
                this.reference = value;
            }
        }

        /// <summary>
        /// Returns null when no Reference is set; otherwise it asks the reference through jgspkh().
        /// </summary>
        public override yexogo Source
        {
            get
            {
                var reference = this.Reference;
                if (reference == null) return null;
                return reference.jgspkh();
            }
        }
    }

    /// <summary>
    /// Is marked closed through Complete; its content is exposed as xlofnv and is also reached
    /// through HtmlNode.xlofnv.
    /// </summary>
    internal sealed class FootnoteDefinitionNode : SourcedNode, yexofe
    {
        private yexoaj name;
        private yexogp label;
        private yexodu attributes;
        private MarkupNode content;

        private MarkupNode title;

        private yexocg style;
        private yexogo endSource;

        public FootnoteDefinitionNode(yexogo source) : base(yexobu.FootnoteDefinition, source)
        {

        }
        public yexoaj Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public yexogp Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }
        public yexodu Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                this.attributes = value;
            }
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

        public MarkupNode Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }
        public yexocg Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
            }
        }
        public yexogo EndSource
        {
            get
            {
                return this.endSource;
            }
            set
            {
                this.endSource = value;
            }
        }

        /// <summary>
        /// True when the Escaped bit is set in Flags, whatever other bits are set.
        /// </summary>
        public bool IsEscaped
        {
            get
            {
                return (this.Flags & yexoby.Escaped) != 0;
            }
        }

        /// <summary>
        /// Goes through SetClosed, not the virtual Close.
        /// </summary>
        public void Complete()
        {
            this.SetClosed();
        }
    }

    /// <summary>
    /// Destination is the only data beyond the source; it is null until assigned.
    /// </summary>
    internal sealed class ReferenceDefinitionNode : SourcedNode
    {
        private yexohf destination;

        public ReferenceDefinitionNode(yexogo source) : base(yexobu.ReferenceDefinition, source)
        {

        }

        public yexohf Destination
        {
            get
            {
                return this.destination;
            }
            set
            {
                this.destination = value;
            }
        }
    }

    /// <summary>
    /// Pairs an image target with content exposed through xlofnv.
    /// </summary>
    internal sealed class ImageNode : SourcedNode, yexofe
    {
        private yexohf imageTarget;
        private MarkupNode content;

        public ImageNode(yexogo source) : base(yexobu.Image, source)
        {

        }
        public yexohf ImageTarget
        {
            get
            {
                return this.imageTarget;
            }
            set
            {
                this.imageTarget = value;
            }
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
    }

    /// <summary>
    /// Has no stored source; Source is taken from Inner, so Inner must be assigned before Source is
    /// read or it throws.
    /// </summary>
    internal sealed class EmphasisNode : MarkupNode
    {
        private yexoaj name;

        private MarkupNode inner;

        public EmphasisNode() : base(yexobu.Emphasis)
        {

        }

        public yexoaj Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public MarkupNode Inner
        {
            get
            {
                return this.inner;
            }
            set
            {
                this.inner = value;
            }
        }
        public override yexogo Source
        {
            get
            {
                return this.Inner.Source;
            }
        }
    }

    /// <summary>
    /// Wraps a FootnoteDefinitionNode between a prefix and a suffix, with open and close tags.
    /// </summary>
    internal sealed class HtmlNode : SourcedNode, yexofd, yexofe
    {
        private MarkupNode prefix;
        private FootnoteDefinitionNode definition;
        private MarkupNode suffix;
        private yexohb closeTag;
        private yexoha openTag;

        public HtmlNode(yexogo source) : base(yexobu.Html, source)
        {

        }
        public MarkupNode Prefix
        {
            get
            {
                return this.prefix;
            }
            set
            {
                this.prefix = value;
            }
        }
        public FootnoteDefinitionNode Definition
        {
            get
            {
                return this.definition;
            }
            set
            {
                this.definition = value;
            }
        }

        /// <summary>
        /// Forwards to Definition's content rather than to a field of its own, so Definition must
        /// be assigned first; reading or writing with a null Definition throws.
        /// </summary>
        public MarkupNode xlofnv
        {
            get
            {
                return this.Definition.xlofnv;
            }
            set
            {
                this.Definition.xlofnv = value;
            }
        }

        public MarkupNode Suffix
        {
            get
            {
                return this.suffix;
            }
            set
            {
                this.suffix = value;
            }
        }
        public yexohb CloseTag
        {
            get
            {
                return this.closeTag;
            }
            set
            {
                this.closeTag = value;
            }
        }
        public yexoha OpenTag
        {
            get
            {
                return this.openTag;
            }
            set
            {
                this.openTag = value;
            }
        }

        /// <summary>
        /// True when the Void bit is set in Flags.
        /// </summary>
        public bool IsVoid
        {
            get
            {
                return (this.Flags & yexoby.Void) != 0;
            }
        }
        /// <summary>
        /// Explicit implementation, reachable only through a yexofd reference; it hands back
        /// OpenTag as a yexogy.
        /// </summary>
        yexogy yexofd.tyjodd()
        {
            return this.OpenTag;
        }
    }

    /// <summary>
    /// Keeps only a close tag besides its source, without the content or open tag an HtmlNode has.
    /// </summary>
    internal sealed class UnknownMarkupCloseTagNode : SourcedNode
    {
        private yexohb closeTag;

        public UnknownMarkupCloseTagNode(yexogo source) : base(yexobu.UnknownMarkupCloseTag, source)
        {

        }

        public yexohb CloseTag
        {
            get
            {
                return this.closeTag;
            }
            set
            {
                this.closeTag = value;
            }
        }
    }

    /// <summary>
    /// Gets Outer from NestedMarkupNode and holds content through xlofnv; it has no source, so
    /// Source returns null.
    /// </summary>
    internal sealed class UnknownMarkupNode : NestedMarkupNode, yexofe
    {
        private MarkupNode content;
        public UnknownMarkupNode() : base(yexobu.UnknownMarkup)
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
    }
    /// <summary>
    /// Outer links a node to another nested node, so a chain of Outer references can be followed;
    /// it is null until assigned.
    /// </summary>
    internal abstract class NestedMarkupNode : MarkupNode
    {
        private NestedMarkupNode outer;

        public NestedMarkupNode(yexobu kind) : base(kind)
        {

        }
        public NestedMarkupNode Outer
        {
            get
            {
                return this.outer;
            }
            set
            {
                this.outer = value;
            }
        }
    }

    internal sealed class InitialDirectiveNode : MarkupNode
    {
        private MarkupNode value;

        public InitialDirectiveNode() : base(yexobu.InitialDirective)
        {

        }

        public MarkupNode Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Returns null when Value is unset, otherwise Value's source.
        /// </summary>
        public override yexogo Source
        {
            get
            {
                var value1 = this.Value;
                if (value1 == null) return null;
                return value1.Source;
            }
        }
    }

    /// <summary>
    /// Unlike InitialDirectiveNode, this does not override Source, so it reports null even when
    /// Value is set.
    /// </summary>
    internal sealed class FinalDirectiveNode : MarkupNode
    {
        private MarkupNode value;

        public MarkupNode Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public FinalDirectiveNode() : base(yexobu.FinalDirective)
        {

        }
    }

    /// <summary>
    /// Keeps a source from its constructor and a directive assigned afterwards.
    /// </summary>
    internal sealed class StackDirectiveNode : SourcedNode
    {
        private yexoep directive;

        public StackDirectiveNode(yexogo source) : base(yexobu.StackDirective, source)
        {

        }

        public yexoep Directive
        {
            get
            {
                return this.directive;
            }
            set
            {
                this.directive = value;
            }
        }
    }

    /// <summary>
    /// The only concrete node here whose kind is chosen by the caller; it adds Body next to the
    /// inherited Content.
    /// </summary>
    internal sealed class LinkedContentBlockNode : LinkedContentNode
    {
        private MarkupNode body;
        public LinkedContentBlockNode(yexobu kind, yexogo source) : base(kind, source)
        {

        }

        public MarkupNode Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }
    }

    /// <summary>
    /// Carries nothing beyond its kind and source.
    /// </summary>
    internal sealed class CodeBlockNode : SourcedNode
    {
        public CodeBlockNode(yexogo source) : base(yexobu.CodeBlock, source)
        {

        }
    }

    /// <summary>
    /// Has no source of its own: it combines a term, a definition and a target.
    /// </summary>
    internal sealed class ListDefinitionNode : MarkupNode
    {
        private MarkupNode term;

        private MarkupNode definition;
        private yexohf target;

        public ListDefinitionNode() : base(yexobu.ListDefinition)
        {

        }

        public MarkupNode Term
        {
            get
            {
                return this.term;
            }
            set
            {
                this.term = value;
            }
        }
        public MarkupNode Definition
        {
            get
            {
                return this.definition;
            }
            set
            {
                this.definition = value;
            }
        }
        /// <summary>
        /// Taken from Definition, so Definition must be assigned first; Term plays no part.
        /// </summary>
        public override yexogo Source
        {
            get
            {
                return this.Definition.Source;
            }
        }

        public yexohf Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }
    }

    /// <summary>
    /// Label, Reference and ReferenceText are independent of each other and are all assigned after
    /// construction.
    /// </summary>
    internal sealed class ReferenceStringNode : SourcedNode
    {
        private MarkupNode label;
        private yexoen reference;
        private MarkupNode text;
        public ReferenceStringNode(yexogo source) : base(yexobu.ReferenceString, source)
        {

        }
        public MarkupNode Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }
        public yexoen Reference
        {
            get
            {
                return this.reference;
            }
            set
            {
                this.reference = value;
            }
        }
        /// <summary>
        /// Backed by its own field, separate from the Text string every MarkupNode has.
        /// </summary>
        public MarkupNode ReferenceText
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
    }

}
