namespace QuaveNor.BelnoDex {
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    
    
    /// <summary>
    /// Overall result of an operation
    /// </summary>
    public enum ResultStatus {
        
        /// <summary>
        /// Success
        /// </summary>
        Success = 0,
        
        /// <summary>
        /// Success with failures
        /// </summary>
        SuccessWithFailures = 1,
        
        /// <summary>
        /// Failure
        /// </summary>
        Failure = 2,
        
        /// <summary>
        /// Failure - system problem of some sort
        /// </summary>
        SystemFailure = 3,
    }
}
