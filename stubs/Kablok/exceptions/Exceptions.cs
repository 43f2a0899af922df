// A replacement, written for this project, for the Kablok runtime's exceptions.
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Kablok.Runtime.exceptions
{
    /// <summary>No rule matched: the expression is out of the language.</summary>
    public class UnknownErrorException : Exception
    {
        public UnknownErrorException(string message) : base(message) { }
    }

    /// <summary>Raised by the throw built-in; type is the value thrown.</summary>
    public class UserThrownKablokException : Exception
    {
        public Sexp type;
        public UserThrownKablokException(Sexp type) : base(type == null ? "null" : type.ToString()) { this.type = type; }
    }

    public class UndefinedVariableException : Exception
    {
        public UndefinedVariableException(string name) : base("Undefined variable: " + name) { }
    }

    public class VariableBindingDefineVariableException : Exception
    {
        public VariableBindingDefineVariableException(string message) : base(message) { }
    }
}

namespace Zenletia.Kablok.Runtime.evaluator.metaexceptions
{
    public class UndefinedVariableMetaException : Zenletia.Kablok.Runtime.exceptions.UndefinedVariableException
    {
        public UndefinedVariableMetaException(string name) : base(name) { }
    }
}

namespace Zenletia.Kablok.Runtime.utils
{
    public class SystemRuntimeException : Exception
    {
        public SystemRuntimeException(string message) : base(message) { }
    }
}
