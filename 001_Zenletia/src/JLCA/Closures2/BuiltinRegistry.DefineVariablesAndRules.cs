/*
 * Binds built-in closures and derived rules into an interpreter Environment, all sharing the same
 * Globals. DefineVariables creates closure objects and binds each one to a name taken from
 * EmptyRecord. DefineRules then looks up a function under EmptyRecord.z12235 and applies it to
 * two-element lists, each pairing a Placeholder value with a closure bound by name. Several of
 * those closure names are ones DefineVariables binds, so on a fresh environment DefineVariables
 * must run first. Every binding except the last in each method has forceAllSolutions called on it
 * right away; the last binding's Flowable is handed back to the caller instead.
 */
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using IList = System.Collections.IList;
using IEnumerator = System.Collections.IEnumerator;

namespace Zenletia.JLCA.Closures2
{
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;

	public partial class BuiltinRegistry:FileBase
	{		
		/// <summary>
		/// Each closure class is built up to four times, with the integer 0 to 3 as its first
		/// constructor argument, and every instance captures the same env and globals. Each
		/// defineVariable result is cast to Sexp so forceAllSolutions can be called on it. A result
		/// that is not a Sexp throws InvalidCastException and stops the remaining bindings. Order
		/// matters only where later code looks names up: DefineRules reads m1978, m1982, m2014,
		/// m2018, m2028, m2032, m2036, m2086 and m2096, all bound here. For example, m1978 holds
		/// the ListConsClosure built with 2, and m2096 holds the ConsChainClosureA built with 0.
		/// </summary>
		public Flowable DefineVariables(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(EmptyRecord.z11967, new ListConsClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1974, new ListConsClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1978, new ListConsClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1982, new ListConsClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1988, new StreamConsClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1992, new StreamConsClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m1996, new StreamConsClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2000, new StreamConsClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2006, new FrameConsClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2010, new FrameConsClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2014, new FrameConsClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2018, new FrameConsClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2024, new PairConsClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2028, new PairConsClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2032, new PairConsClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2036, new PairConsClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2042, new ConsChainClosureD(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2046, new ConsChainClosureD(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2050, new ConsChainClosureD(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2054, new ConsChainClosureD(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2060, new ConsChainClosureC(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2064, new ConsChainClosureC(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2068, new ConsChainClosureC(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2072, new ConsChainClosureC(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2078, new ConsChainClosureB(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2082, new ConsChainClosureB(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2086, new ConsChainClosureB(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2090, new ConsChainClosureB(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2096, new ConsChainClosureA(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2100, new ConsChainClosureA(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2104, new ConsChainClosureA(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2108, new ConsChainClosureA(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2114, new ListBuildClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2118, new ListBuildClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2122, new ListBuildClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2126, new ListBuildClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2132, new TailPairClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2136, new TailPairClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2140, new TailPairClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2144, new TailPairClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2150, new SecondArgumentClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2154, new SecondArgumentClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2158, new SecondArgumentClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2162, new SecondArgumentClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2168, new ArgumentPairClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2172, new ArgumentPairClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2176, new ArgumentPairClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2180, new ArgumentPairClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2186, new StreamEvalAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2190, new StreamEvalAtom(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2194, new StreamEvalAtom(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2198, new StreamEvalAtom(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2204, new ChainEvalAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2208, new ChainEvalAtom(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2212, new ChainEvalAtom(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2216, new ChainEvalAtom(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2222, new NestedEvalAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2226, new NestedEvalAtom(1, env, globals))).forceAllSolutions();
			// NestedEvalAtom is built only for 0, 1 and 2; the variant 2 binding goes under z12229
			// rather than an m-numbered name. This last Flowable is returned without
			// forceAllSolutions, so calling that is left to the caller.
			return env.defineVariable(EmptyRecord.z12229, new NestedEvalAtom(2, env, globals));
		}
		
		/// <summary>
		/// Each rule is the result of applying the function bound to z12235, with a null third
		/// argument and the shared globals. The argument is a proper two-element list built with
		/// cross and consFunc and ending in Compound.nil. For the first rule, m1972 is crossed onto
		/// (m1978's closure crossed onto nil), giving the list (m1972 m1978-closure), and the
		/// result is bound to m2234. Each rule is evaluated and bound in turn, so z12235 must
		/// already be bound in env when this runs. The closures it pairs with (m1978, m1982, m2014,
		/// m2028, m2032, m2036, m2086, m2018, m2096) come from DefineVariables. Rules are defined
		/// in sequence, so a later rule could observe earlier rule bindings through env, but none
		/// of the shown arguments refer to rule names.
		/// </summary>
		public Flowable DefineRules(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(EmptyRecord.m2234, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1972) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m1978) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2236, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1976) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m1982) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.z12237, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1986) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2014) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2238, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1990) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2028) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.z12239, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1994) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2032) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2240, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m1998) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2036) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.z12241, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m2004) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2086) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(EmptyRecord.m2242, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m2008) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2018) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals))).forceAllSolutions();
			// The ninth rule pairs Placeholder.m2012 with the ConsChainClosureA variant 0 bound at
			// m2096 and binds the result to z12243. As in DefineVariables, this final Flowable is
			// returned unforced to the caller.
			return env.defineVariable(EmptyRecord.z12243, env.lookupVariable(EmptyRecord.z12235).apply(((Sexp) Placeholder.m2012) .cross(((InternalFunction) Compound.consFunc), env.lookupVariable(EmptyRecord.m2096) .cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals));
		}
	}
}
