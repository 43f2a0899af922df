/*
 * Provides the primitives step that BootstrapFile.initialize calls first. As written,
 * initializeprimitives returns at once and leaves env as it was.
 */
namespace Zenletia.JLCA.Closures3 {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    public class PrimitivesInitializer {
        
        /// <summary>
        /// The method is static, so callers need no instance. Nothing is read from env and nothing
        /// is written to it.
        /// </summary>
        public static void initializeprimitives(Environment env) {
            return ;
        }
    }
}
