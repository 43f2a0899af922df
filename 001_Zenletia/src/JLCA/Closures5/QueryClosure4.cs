/*
 * Dispatches one closure to one of four clauses, picked by a closure id fixed at construction.
 * Each clause pairs a matcher over the argument list with a body, run in the closure's environment
 * adjoined with the matcher's frame. Binding clauses put the single argument under HandleSymbol,
 * write a debug line, then test a query on it against zero and branch through ifmethod. Zero
 * clauses accept only a lone ZeroInteger and return FALSE. When matching fails, apply falls back
 * on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
	public class QueryClosure4 : ClosureAtom
	{
        /// <summary>
        /// Maps the branch labels that the query bodies hand to ifinternalfunction to TRUE or
        /// FALSE; an unlisted label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        { 
            Flowable ret = null;
            switch (label)
            {
                case 0xb9d: ret = Globals.TRUE; break;
                case 0xb9e: ret = Globals.FALSE; break;
                case 0xb9b: ret = Globals.TRUE; break; 
                case 0xb9c: ret = Globals.FALSE; break;
            }
            
            return ret;
        } 

		/// <summary>
		/// Accepts exactly one argument: (h) gives a frame binding HandleSymbol to h, while () or
		/// (a b) gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				f = f.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, (Flowable) exp.car));
			    return f;
			}

			else return KStream.theEmptyStream;
		}

		public Flowable RunFirstQuery(Environment env, Globals globals)
		{
			// Writes the query atom appended to the handle's number-to-string form;
			// forceAllSolutions forces this write before the comparison below is built.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.IsActivexQuery).cross(Compound.consFunc,env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Tests whether IsActiveXSymbol applied to the handle equals ZeroInteger, flatmaps the
			// outcome through ifinternalfunction with labels 0xb9e and 0xb9d (FALSE and TRUE in
			// ifmethod), and returns the debug write of the branch value.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsActiveXSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) QueryAtoms.ZeroInteger).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(0xb9e, 0xb9d, (Ifable) this, env, globals)).cross(Compound.consFunc,Compound.nil),null,globals);
		}

		public Flowable MatchSymbolArg(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			// (0) matches and yields an empty frame with no bindings; (5) or (0 0) gives the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) QueryAtoms.ZeroInteger))
				return f;

			else return KStream.theEmptyStream;
		}

		public Flowable AssertNoSolutions(Environment env, Globals globals)
		{
			// The write is forced, then FALSE is returned whatever it produced.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((Sexp) QueryAtoms.IsAbstractZeroQuery).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return Globals.FALSE;
		}

		public Flowable BindSingleArgFallback(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				f = f.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, (Flowable) exp.car));
			    return f;
			}

			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape as RunFirstQuery but writes IsAbstractQuery and tests IsAbstractNodeSymbol;
		/// its labels 0xb9c and 0xb9b resolve to FALSE and TRUE.
		/// </summary>
		public Flowable RunSecondQuery(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.IsAbstractQuery).cross(Compound.consFunc,env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsAbstractNodeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) QueryAtoms.ZeroInteger).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(0xb9c, 0xb9b, (Ifable) this, env, globals)).cross(Compound.consFunc,Compound.nil),null,globals);
		}

		public Flowable MatchSymbolArgFallback(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) QueryAtoms.ZeroInteger))
				return f;

			else return KStream.theEmptyStream;
		}

		public Flowable AssertNoSolutionsFallback(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((Sexp) QueryAtoms.IsInterfaceZeroQuery).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return Globals.FALSE;
		}

        int closureid = 0;
		public QueryClosure4(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Matcher results are compared by reference with KStream.theEmptyStream; only on a match
        /// is the head frame adjoined to env for the body.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
            Flowable envs = null;
			switch (closureid)
			{
				case 3 : 
				    envs = BindSingleArg((Compound) args, env, globals);
					if(envs != KStream.theEmptyStream)
						ret = RunFirstQuery(env.adjoin((Frame) envs.getHead()), globals);
					break;
				case 2 :
                    envs = MatchSymbolArg((Compound) args, env, globals);
                    if(envs != KStream.theEmptyStream)
						ret = AssertNoSolutions(env.adjoin((Frame) envs.getHead()), globals);
					break;
				case 1 :
                    envs = BindSingleArgFallback((Compound) args, env, globals);
                    if(envs != KStream.theEmptyStream)
						ret = RunSecondQuery(env.adjoin((Frame) envs.getHead()), globals);
					break;
				case 0 :
                    envs = MatchSymbolArgFallback((Compound) args, env, globals);
                    if(envs != KStream.theEmptyStream)
						ret = AssertNoSolutionsFallback(env.adjoin((Frame) envs.getHead()), globals);
					break;
                // An id outside 0 to 3 leaves envs null, so the fallback is skipped and null is
                // returned.
                default: break;
			}

            // On no match, CallXOperatorSymbol yields the empty stream, any other symbol is
            // returned unchanged, and anything else, null included, raises UnknownErrorException;
            // closure id 2 given (5) with a symbol exp returns that symbol.
            if(envs == KStream.theEmptyStream) {
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    ret = KStream.theEmptyStream;

                else if(exp is SymbolAtom) {
                    ret = exp;
                } else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }

			return ret;
        }
    }
}
