/*
 * Defines the exceptions raised when a C++ module fails to load.
 * ModuleLoadExceptionHandlerException adds a second, nested exception that arose while the first
 * was being handled. It carries that exception through serialization under the key NestedException
 * and prints both exceptions in ToString.
 */
namespace dm
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;

    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Message text for the case where handling the primary load failure itself failed.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private Exception _nestedException;
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back the value that GetObjectData stored, so the two keys must match.
            this.NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Calls the base first, so the standard exception data is stored before the nested
            // exception is added.
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }

        public override string ToString()
        {
            string str;
            string str2;
            // A null inner or nested exception becomes empty text, so its section prints as an
            // empty line between the markers.
            if (this.InnerException != null)
            {
                str2 = this.InnerException.ToString();
            }
            else
            {
                str2 = string.Empty;
            }
            if (this.NestedException != null)
            {
                str = this.NestedException.ToString();
            }
            else
            {
                str = string.Empty;
            }
            // The placeholders are the runtime type, the message, the primary (inner) text and the
            // nested text. For example, message "m", no inner exception and a nested exception
            // printing "n" yield the type and m, an empty primary section, and then n in the
            // nested section.
            return string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", new object[] { base.GetType(), (this.Message == null) ? string.Empty : this.Message, (str2 == null) ? string.Empty : str2, (str == null) ? string.Empty : str });
        }

        public Exception NestedException
        {
            get
            {
                return this._nestedException;
            }
            set
            {
                this._nestedException = value;
            }
        }
    }
}
