/*
 * Defines an attribute, at most one per field, that marks whether that field is retriable; the
 * parameterless constructor makes it non-retriable.
 */
using System;
namespace Pritatro.Common.CustomException
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ErrorCodeAttributes : System.Attribute
    {
        public ErrorCodeAttributes()
        {
            Retriable = false;
        }
        public ErrorCodeAttributes(bool retriable)
        {
            Retriable = retriable;
        }
        public bool Retriable { get; set; }
    }
}
