using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.constructors;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.continuations;
using Zenletia.Kablok.Runtime.polyadicProcedures;
using Zenletia.Kablok.Runtime.polyadicProcedures.textualOperations;
using Zenletia.Kablok.Runtime.polyadicProcedures.predicates;
using Zenletia.Kablok.Runtime.polyadicProcedures.numberOperations;
using Zenletia.Kablok.Runtime.polyadicProcedures.numberOperations.numberPredicates;
using Zenletia.Kablok.Runtime.miscOperations;
using Zenletia.Kablok.Runtime.polyadicProcedures.conversions;
namespace Zenletia.JLCA.StreamClosures
{
    /// <summary>
    /// Entry point for registering built-in operations into an evaluator environment before rules
    /// run.
    /// </summary>
    public class PrimitivesInitializer
    {
        /// <summary>
        /// Registers nothing, so env is left exactly as passed in; any built-in that rules call
        /// must be bound elsewhere or lookups will fail.
        /// </summary>
        public static void initializeprimitives( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
        {
        }
    }
}
