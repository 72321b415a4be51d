/*
 * Wraps a loaded package behind one document object. The constructor builds a loader and a context
 * from the given type and arguments, opens the package part chosen by the loader, and wraps it
 * again when a password is supplied. Details, parts, the root folder and the context stack are
 * built on first access and then cached. Every Save overload ends in SaveCore, which can walk all
 * folders recursively before the package writes itself.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq.Expressions;
    using System.Runtime.Versioning;
    using IO = System.IO;
    internal sealed class PackageDocument
    {
        /// <summary>
        /// Set once in the constructor; the properties and methods below read or write through it.
        /// </summary>
        private readonly yexrbv package;
        /// <summary>
        /// Kept with packageType so Open can build a fresh document from the same inputs.
        /// </summary>
        private readonly object[] arguments;
        private readonly Type packageType;
        private Func<string, string> writeFilter;
        private yexrag parts;
        private yexqyz details;
        private yexqzl rootFolder;
        private Stack contextStack;
        private Func<string, string> readFilter;
        private FrameworkName targetFramework;
        private bool hasReadFilter;
        private bool hasWriteFilter;
        internal PackageDocument(string password, Type type, params object[] args)
        {
            packageType = type;
            arguments = args;
            // The chain runs from source to reader to loader, and the context holds both this
            // document and the reader.
            yexrfx source = (yexrfx)yexrev.CreateInstance(type);
            yexrex reader = new yexrex(source);
            yexrfx loader = new yexrbe(reader);
            yexrgh context = new yexrgh(this, reader);
            ((yexrga)context).jiifmo(loader, yexryu.qobowp(0) != 0);
            string partName;
            string protectedName;
            // Password is passed by ref, so the loader may change it before the checks below run.
            loader.ykkhel(ref password, out partName, out protectedName, context, args);
            // A non-empty password is rejected when the loader's qfglkb flag is false.
            if (!string.IsNullOrEmpty(password) && !loader.qfglkb) {
                throw yexrat.abcq(yexryt.qobowp(577923));
            }
            // The password and protectedName must be both empty or both non-empty; any other
            // pairing throws the same exception.
            if (string.IsNullOrEmpty(password) != string.IsNullOrEmpty(protectedName)) {
                throw yexrat.abcq(yexryt.qobowp(577923));
            }
            package = (yexrbv)(object)context.jiifms(partName);
            // The protected package wraps the plain one opened just above, so the order of these
            // two steps matters.
            if (!string.IsNullOrEmpty(password)) {
                package = yexrbv.Create(context, package, protectedName, password);
            }
            package.qiybsx();
        }
        public yexqya PrimaryPart { get {
                return (yexqya)(object)GetPart(yexryt.qobowp(577967));
            } }
        public yexraf SecondaryPart { get {
                return (yexraf)(object)GetPart(yexryt.qobowp(577955));
            } }
        public string FileName { get {
                return package.moqsxd;
            } }
        public bool IsReadOnly { get {
                return ((yexqyb)package).evmkdc;
            } }
        public yexqyz Details { get {
                if (details == null) {
                    details = package.lyfhgs(this);
                }
                return details;
            } }
        public yexrag Parts { get {
                if (parts == null) {
                    parts = new yexrag(package);
                }
                return parts;
            } }
        public yexqzl RootFolder { get {
                if (rootFolder == null) {
                    rootFolder = new yexqzl();
                    rootFolder.mkshhu(package);
                }
                return rootFolder;
            } }
        /// <summary>
        /// RootParts and RootFolders read the same lvgdlr member of the root folder, cast to
        /// different types.
        /// </summary>
        public yexqzk RootParts { get {
                return RootFolder.lvgdlr;
            } }
        public yexqzm RootFolders { get {
                return RootFolder.lvgdlr;
            } }
        public bool IsEnabled { get {
                return package.moqsxf;
            }
            set {
                package.moqsxf = value;
            } }
        public Func<string, string> ReadFilter { get {
                return readFilter;
            }
            set {
                // HasReadFilter is changed only when a different delegate is assigned, so it stays
                // true exactly while a filter is set.
                if (readFilter != value) {
                    HasReadFilter = (value != null);
                    readFilter = value;
                }
            } }
        public Func<string, string> WriteFilter { get {
                return writeFilter;
            }
            set {
                if (writeFilter != value) {
                    HasWriteFilter = (value != null);
                    writeFilter = value;
                }
            } }
        public FrameworkName TargetFramework { get {
                return targetFramework;
            }
            set {
                targetFramework = value;
            } }
        internal bool HasReadFilter { get {
                return hasReadFilter;
            }
            private set {
                hasReadFilter = value;
            } }
        internal bool HasWriteFilter { get {
                return hasWriteFilter;
            }
            private set {
                hasWriteFilter = value;
            } }
        internal Stack ContextStack { get {
                if (contextStack == null) {
                    contextStack = new Stack();
                }
                return contextStack;
            } }
        /// <summary>
        /// Builds a separate document from the stored type and arguments with a new password; this
        /// instance is left unchanged.
        /// </summary>
        internal PackageDocument Open(string password)
        {
            return new PackageDocument(password, packageType, arguments);
        }
        public yexqzj GetPart(string name)
        {
            return (yexqzj)package.qiybsy(name);
        }
        public yexqzl GetFolder(string name)
        {
            return package.lyfhgr(name);
        }
        public void Save()
        {
            SaveCore(null, (yexqzh)yexryu.qobowp(1), yexryu.qobowp(1) != 0);
        }
        public void Save(yexqzh options)
        {
            SaveCore(null, options, yexryu.qobowp(1) != 0);
        }
        public void Save(yexqzh options, bool loadAll)
        {
            SaveCore(null, options, loadAll);
        }
        public void SaveAs(string path)
        {
            SaveAs(path, (yexqzh)yexryu.qobowp(1), yexryu.qobowp(1) != 0);
        }
        public void SaveAs(string path, yexqzh options)
        {
            SaveAs(path, options, yexryu.qobowp(1) != 0);
        }
        public void SaveAs(string path, yexqzh options, bool loadAll)
        {
            // Only SaveAs rejects an empty path; the Save overloads pass null to SaveCore on
            // purpose.
            if (string.IsNullOrEmpty(path)) {
                throw yexrat.fvxydk(yexryt.qobowp(577869));
            }
            SaveCore(path, options, loadAll);
        }
        private void SaveCore(string path, yexqzh options, bool loadAll)
        {
            // A relative path becomes absolute against the current directory, and an empty path
            // becomes null.
            path = string.IsNullOrEmpty(path) ? null : Path.GetFullPath(path);
            if (loadAll) {
                LoadAll(RootFolder);
            }
            package.lyfhhi(path, options, loadAll);
        }
        /// <summary>
        /// Reads every part, then every child folder, through the folder's name indexer and
        /// discards the result. This reaches the whole tree before lyfhhi runs; recursion depth
        /// follows folder nesting.
        /// </summary>
        private void LoadAll(yexqzl folder)
        {
            foreach (yexqzj part in folder.lvgdlr) {
                _ = folder.lvgdlr[part.nriurb.Name];
            }
            foreach (yexqzl child in folder.lvgdlr) {
                LoadAll(folder.lvgdlr[child.Name]);
            }
        }
    }
}
