/*
 * Provides a static hook for installing primitive procedures into an evaluator environment; as
 * written, the call returns at once and leaves the environment unchanged.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.StreamClosures
{
    public class PrimitivesInitializer
    {
        public static void initializeprimitives( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
        {
        }
    }
}
