/*
 * Holds descriptive document properties as plain mutable values: author, title, subject, keywords,
 * comments, the last editor, and the creation and modification times. Each property reads and
 * writes its backing field directly, with no validation, so null, empty and repeated values are
 * all kept as given.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class DocumentMetadata
    {
        private string author;
        /// <summary>
        /// Created and Modified are nullable, so an unknown timestamp stays null instead of
        /// becoming DateTime.MinValue.
        /// </summary>
        private DateTime? created;
        private string keywords;
        private string lastModifiedBy;
        private DateTime? modified;
        private string subject;
        private string title;
        private string comments;
        /// <summary>
        /// Nothing here links Author to LastModifiedBy or Created to Modified. A modification time
        /// earlier than the creation time is accepted unchanged.
        /// </summary>
        public string Author
        {
            get
            {
                return author;
            }
            set
            {
                author = value;
            }
        }
        public DateTime? Created
        {
            get
            {
                return created;
            }
            set
            {
                created = value;
            }
        }
        public string Keywords
        {
            get
            {
                return keywords;
            }
            set
            {
                keywords = value;
            }
        }
        public string LastModifiedBy
        {
            get
            {
                return lastModifiedBy;
            }
            set
            {
                lastModifiedBy = value;
            }
        }
        public DateTime? Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
            }
        }
        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        public string Comments
        {
            get
            {
                return comments;
            }
            set
            {
                comments = value;
            }
        }
    }
}
