// Stands in for the TIF connector's exception types.
using System;

namespace TIF.Connector
{
    public class InvocationException : Exception
    {
        public InvocationException(string message) : base(message) { }
        public InvocationException(string message, Exception inner) : base(message, inner) { }
    }

    public class InvocationTimeoutException : InvocationException
    {
        public InvocationTimeoutException(string message, Exception inner) : base(message, inner) { }
    }

    public class InvocationRequestException : InvocationException
    {
        public InvocationRequestException(string message, Exception inner) : base(message, inner) { }
    }

    public class InvocationInvokeException : InvocationException
    {
        public InvocationInvokeException(string message, Exception inner) : base(message, inner) { }
    }

    public class InvocationClientException : InvocationException
    {
        public InvocationClientException(string message) : base(message) { }
    }

    public class InvocationClientFactoryException : InvocationException
    {
        public InvocationClientFactoryException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// The backend (the service behind the ESB) answered with an error.
    /// </summary>
    public class InvocationBackendException : InvocationException
    {
        public bool Fatal { get; private set; }
        public string Details { get; private set; }

        public InvocationBackendException(string code, string message, bool fatal, string details)
            : base(string.Format("{0}: {1}", code, message))
        {
            Fatal = fatal;
            Details = details;
        }
    }
}
