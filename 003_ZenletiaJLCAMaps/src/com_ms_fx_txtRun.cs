/*
 * Answers a call with the value already bound to Result in the closure's environment once the
 * arguments are bound to Args. Both clause matchers ignore the head of Args and return the empty
 * start frame they were given, so neither clause adds bindings. The first accepted clause looks up
 * Result. If it is rejected, the second yields the empty compound, and FALSE is returned only when
 * both are rejected.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    public class com_ms_fx_txtRun : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// apply matches each call's arguments into this.env, and the base constructor receives
        /// that environment here.
        /// </summary>
        public com_ms_fx_txtRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // The environment mmpat returns, with the argument compound bound to Args, is the
            // scope in which m4812 looks up both Args and Result.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.MapSymbols.Table.Args, args, this.env);
            return m4812(env, globals);
        }
        
        /// <summary>
        /// The clauses run in order, z14813 first and then m4814, each from its own PairFrame.nil
        /// frame; the first whose result differs from the empty stream decides the return value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4812(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sym__var__auto__1 = env.lookupVariable(Zenletia.JLCA.Maps.MapSymbols.Table.Args).getHead();
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__var__auto__1;
            
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sym__var__auto__2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__var__auto__2;
            
            // automatically generated new variable name
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sym__var__auto__3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            
            if ((result__var__auto__1 = z14813(sym__var__auto__1, sym__var__auto__2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The adjoined frame is still empty, so the Result lookup falls through to the
                // closure's own bindings.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result__var__auto__1.getHead())));
                
                return env.lookupVariable(Zenletia.JLCA.Maps.MapSymbols.Table.Result);
                
            }
            
            else if ((result__var__auto__2 = m4814(sym__var__auto__1, sym__var__auto__3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Fallback clause: it binds nothing and returns the empty compound.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result__var__auto__2.getHead())));
                
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                
            }
            
            else
            {
                // FALSE is returned only when both matchers give the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            
        }
        
        /// <summary>
        /// Returns its start frame untouched and never reads expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4814(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe);
        }
        
        /// <summary>
        /// Also returns its start frame untouched; as the first clause tried, its acceptance sends
        /// the call to the Result lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14813(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe);
        }
    }
}
