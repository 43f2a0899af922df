/*
 * Implements a two-argument rule as a closure. apply binds the arguments to m8, matchRule requires
 * the functor m30, and bindArguments binds the first and second arguments to m26 and z127. With
 * that frame adjoined, evaluateRuleBody forces two z113 calls and returns an m16 call whose second
 * argument is m3136.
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
	
	
	public class com_ms_win32_PRINTER_INFO_2_pPrintProcessor : ClosureAtom
	{
		
		public com_ms_win32_PRINTER_INFO_2_pPrintProcessor(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			// The local environment built here holds m8 and is the one passed to every later step.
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
				// The head of the matched flowable is cast back to a Frame and adjoined, so m26
				// resolves to the first argument in the body.
				env = env.adjoin(((Frame) preFlowable.getHead()));
				return this.evaluateRuleBody(env, globals);
			}
			else if ((preFlowable = this.matchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) preFlowable.getHead()));
				// The fallback contributes no bindings and answers Compound.nil without running
				// the body.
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
			// Results of both z113 calls are forced and dropped; only their effects matter before
			// the final call.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3008).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12931).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).forceAllSolutions();
			// For arguments (a b) this yields m16(m32(a), m3136), with a read back through m26.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), xxxxx.m3136.cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals);
		}
		
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a tail of length 2 matches; for (a b) the two bindings are made in order, and
			// any other length returns the empty stream.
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
