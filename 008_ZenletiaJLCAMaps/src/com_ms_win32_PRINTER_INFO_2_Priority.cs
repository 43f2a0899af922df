/*
 * Implements a two-argument rule as a closure. apply binds the arguments to m8, and matchRule
 * requires the functor m30. bindArguments then binds the first argument to m26 and the second to
 * z127. On a match evaluateRuleBody runs with these bindings adjoined; otherwise the fallback
 * returns Compound.nil or, failing that, Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
	
	
	public class com_ms_win32_PRINTER_INFO_2_Priority : ClosureAtom
	{
		
		public com_ms_win32_PRINTER_INFO_2_Priority(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			// mmpat derives the local environment from the captured env, and every lookup below
			// reads from it.
			lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m8, args, env);
			return this.evaluateRules(lenv, globals);
		}
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m8).getHead();
			Flowable preFlowable = null;
			Frame cframe = PairFrame.nil;
			if ((preFlowable = this.matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes m26 and z127 visible to the lookups in
				// evaluateRuleBody.
				env = env.adjoin(((Frame) preFlowable.getHead()));
				return this.evaluateRuleBody(env, globals);
			}
			else if ((preFlowable = this.matchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) preFlowable.getHead()));
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable evaluateRuleBody(Environment env, Globals globals)
		{
			// Both z113 calls are forced to completion and their values discarded, so their
			// effects come before the returned call.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3008).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12931).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// For arguments (a b) this returns m16(m32(a), z13155), where a is the value bound to
			// m26 by bindArguments.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), xxxxx.z13155.cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals);
		}
		
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the arguments; null means
			// the functor is not m30.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2: for (a b), m26 is bound to a and z127 to b, while one or
			// three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m26, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
