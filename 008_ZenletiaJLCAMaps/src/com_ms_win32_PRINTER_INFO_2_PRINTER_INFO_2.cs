/*
 * Implements one rule as a closure. apply binds its arguments to m8 in a local environment.
 * evaluateRules takes the first value of m8, and matchRule accepts it only when its functor is
 * m232 with exactly one argument, which is bound to z127. On a match the frame is adjoined and
 * evaluateRuleBody runs; otherwise the fallback path returns Compound.nil or Globals.FALSE.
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
	
	
	public class com_ms_win32_PRINTER_INFO_2_PRINTER_INFO_2 : ClosureAtom
	{
		
		public com_ms_win32_PRINTER_INFO_2_PRINTER_INFO_2(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m8, args, env);
			return this.evaluateRules(lenv, globals);
		}
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the head of the stream bound to m8 is examined, so any later solutions are
			// ignored.
			Sexp expr = env.lookupVariable(xxxx.m8).getHead();
			Flowable preFlowable = null;
			Frame cframe = PairFrame.nil;
			// A failed match returns the KStream.theEmptyStream object itself, so an identity
			// comparison detects it.
			if ((preFlowable = this.matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) preFlowable.getHead()));
				return this.evaluateRuleBody(env, globals);
			}
			else if ((preFlowable = this.matchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchFallback hands back the frame it receives, so this branch adds no bindings
				// and yields Compound.nil instead of running the body.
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
			// Each of these two calls passes a one-element list to z113 and forces every solution
			// so its effects happen first; the results are dropped.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3008).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12931).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// Read inside out, this returns m234(z1235(m16(z117(m18()), z13009), m236())). Each
			// argument list is built by cross with Compound.consFunc and ends in Compound.nil.
			return env.lookupVariable(xxxx.m234).apply(env.lookupVariable(xxxx.z1235).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), xxxxx.z13009.cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(xxxx.m236).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m232)) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: for (f x) the tail (x) is non-empty with a nil
			// cdr, so z127 is bound to x. An empty tail or (x y) yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z127, ((Flowable) exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
