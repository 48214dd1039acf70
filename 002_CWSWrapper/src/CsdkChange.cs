/*
 * Defines an attribute that tags any program element with a kind of change, Add or Update, and a
 * version string. Both are fixed at construction and read back through properties.
 */
using System;


namespace CWSWrapper
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class CsdkChange : Attribute
    {
        /// <summary>
        /// Type here is the nested enum below, which hides System.Type inside this class.
        /// </summary>
        readonly Type changeType;

        // This is a positional argument
        public CsdkChange(Type changeTypeParam, string version)
        {
            this.changeType = changeTypeParam;
            this.version = version;
        }

        public Type ChangeType
        {
            get { return changeType; }
        }

        readonly string version;

        public string Version
        {
            get { return version; }
        }

        public enum Type
        {
            Add,
            Update
        }
    }
}
