/*
 * Reads a package from a source name and returns the first part that reads successfully. Read
 * gives a package processor a nested resolver, picks the content to use, checks that it is
 * compatible, then tries the sorted parts in order. The nested resolver asks the reader's Resolver
 * first and raises ResolvingSource or ResolvingContent only when that yields nothing, so callers
 * can supply data either way. ReadContent reports the same work as a bool.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class VisioPackage : VisioFilePart<VisioDocument>, IVisioPackage
    {
        /// <summary>
        /// Each call returns a new reader, so callers never share reader state through the package.
        /// </summary>
        public IVisioFileReader CreateReader()
        {
            return new VisioPackageReader();
        }
    }

    internal sealed class VisioReader : VisioReaderBase, IVisioReader
    {
        private IVisioResolver _resolver;
        private IVisioContent _content;
        private IVisioReaderConfig _config;

        public event EventHandler<VisioSourceResolveEventArgs> ResolvingSource;

        protected void OnResolvingSource(VisioSourceResolveEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            EventHandler<VisioSourceResolveEventArgs> handler = this.ResolvingSource;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Used by the nested resolver to fall back to subscribers when the Resolver property
        /// returns no source.
        /// </summary>
        internal void RaiseResolvingSource(VisioSourceResolveEventArgs args)
        {
            this.OnResolvingSource(args);
        }

        public event EventHandler<VisioContentResolveEventArgs> ResolvingContent;

        protected void OnResolvingContent(VisioContentResolveEventArgs e)
        {
            EventHandler<VisioContentResolveEventArgs> handler = this.ResolvingContent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseResolvingContent(VisioContentResolveEventArgs args)
        {
            this.OnResolvingContent(args);
        }

        public IVisioResolver Resolver
        {
            get =>   this._resolver;
set =>        this._resolver = value;
}

        public IVisioContent Content
        {
            get =>   this._content;
set =>        this._content = value;
}

        public IVisioReaderConfig Config
        {
            // Lazily falls back to the shared default config; setting null makes the next get
            // return the default again.
            get
            {
                if (this._config == null)
                    this._config = VisioReaderDefaults.Instance.ReaderConfig;
                return this._config;
            }
set
            {
                this._config = value;
            }
        }

        /// <summary>
        /// Any exception from Read, including the ArgumentNullException for a null source, becomes
        /// false, so the cause of failure is not available to the caller.
        /// </summary>
        public bool ReadContent(string source, Type type = null, object state = null)
        {
            try
            {
                var packagePart = this.Read(source, type, state);
                return packagePart != null;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public VisioDocument Read(string source, Type type = null, object state = null)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            var processor = new VisioPackageProcessor(new ReaderResolver(this, type, state));

            processor.Load(source);
            // A Content set on the reader takes precedence over what the processor loaded; the
            // exception below fires only when both are null.
            var content = this.Content;
            if (content == null)
                content = processor.Content;
            if (content == null)
                throw VisioFilerErrors.ContentNotFound.Exception(null);
            // Content now holds the processor's result, while the rest of this call keeps using
            // the local content chosen above.
            this._content = processor.Content;

            VisioUtil.Setup(content, type);

            // Checked before any part is read, so an incompatible package fails without trying
            // parts.
            if (!content.IsCompatible(processor.Package, processor.Content))
                throw VisioFilerErrors.NotCompatibleFiler.Exception(null);

            var config = this.Config;
            var packageErrors = new List<IVisioFilerResult>();
        // Parts are tried in the order VisioSorting returns; the first success returns at once and
        // later parts are never read.
        foreach (VisioDocument part in VisioSorting.Sort((IEnumerable<IVisioPart>)content, type))
            {
                var result = VisioUtil.ReadPart(part, config, type, state);
                if (result.IsSuccess())
                    return part;
                packageErrors.Add(result);
            }

            // For example, two failed parts throw one combined error, one failed part rethrows its
            // own error, and content with no parts reaches the unknown-error exception.
            if (packageErrors.Count == 1)
                throw packageErrors[0].Exception(null);
            if (packageErrors.Count > 1)
                throw VisioUtil.CombineErrors(packageErrors);
            throw VisioFilerErrors.PackageNotCreatedByUnknownError.Exception(null);
        }

        private sealed class ReaderResolver : VisioResolverBase
        {
            private VisioReader _reader;
            private Type _type;
            private object _state;

            public ReaderResolver(VisioReader reader, Type type, object state)
            {
                if (reader == null)
                    throw new ArgumentNullException(nameof(reader));
                this._reader = reader;
                this._type = type;
                this._state = state;
            }

            /// <summary>
            /// The Resolver property wins; the event is raised only when it is null or returns
            /// null.
            /// </summary>
            public override IVisioSource ResolveSource(string name)
            {
                IVisioSource source = null;
                var resolver = this._reader.Resolver;
                if (resolver != null)
                    source = resolver.ResolveSource(name);
                if (source == null)
                {
                    var args = new VisioSourceResolveEventArgs(name);
                    this._reader.RaiseResolvingSource(args);
                    // Stays null when no handler sets Source, and that null is returned to the
                    // processor.
                    source = args.Source;
                }
                return source;
            }

            /// <summary>
            /// Same order as ResolveSource: the Resolver property first, then the ResolvingContent
            /// event if it found nothing.
            /// </summary>
            public override IVisioContent LoadContent(string name)
            {
                IVisioContent content = null;
                var resolver = this._reader.Resolver;
                if (resolver != null)
                    content = resolver.ResolveContent(name);
                if (content == null)
                {
                    var args = new VisioContentResolveEventArgs(name);
                    this._reader.RaiseResolvingContent(args);
                    content = args.Content;
                }
                return content;
            }
        }
    }
}
