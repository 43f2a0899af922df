/*
 * Acts as a callable rule: apply binds the call's arguments under Symbols.m5224 through
 * MUtils.mmpat, and EvaluateRule matches the head of that binding. Matching requires the functor
 * Symbols.m5258 with exactly two arguments, which become bindings for Symbols.z15255 and
 * Symbols.z15241. A successful frame is adjoined to the environment before ApplyRule runs.
 * Otherwise the MatchOtherwise result selects Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps 
{
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using KEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;

	public class com_ms_win32_JOYINFOEX_dwVpos:ClosureAtom
	{
		
		public com_ms_win32_JOYINFOEX_dwVpos(KEnvironment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			KEnvironment newEnv = MUtils.mmpat(Symbols.m5224, args, env);
			return EvaluateRule(newEnv, globals);
		}
		
		public  Flowable EvaluateRule(KEnvironment env, Globals globals)
		{
			Sexp externalExpr = env.lookupVariable(Symbols.m5224).getHead();
			Flowable frame = KStream.theEmptyStream;
			Frame cframe = PairFrame.nil;
			// Example: for a functor passing the m5258 check with arguments p and q, the frame
			// binds z15255 to p and z15241 to q. Any other argument count returns the empty stream
			// and sends control to the else branch.
			if (((Flowable) (frame = MatchFunctor(externalExpr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ApplyRule(env, globals);
			}
			else
			{
				if ((frame = MatchOtherwise(externalExpr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) frame.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		
		public  Flowable MatchOtherwise(Sexp expr, Frame cframe, KEnvironment env, Globals globals)
		{
			// Hands back the incoming frame as is, so the fallback below hinges on whether
			// PairFrame.nil equals the empty stream.
			return cframe;
		}
		
		public  Flowable ApplyRule(KEnvironment env, Globals globals)
		{
			// Runs z15229 and forces every solution with forceAllSolutions before the returned
			// call starts; its value is thrown away, leaving only its effects.
			env.lookupVariable(Symbols.z15229).apply(env.lookupVariable(Symbols.z17177).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z15231 receives m5260's result on the bound z15255 value, joined through
			// Compound.consFunc ahead of Literals.m7276. Only that literal sets this class apart
			// from dwUpos and dwXpos.
			return env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5260).apply(env.lookupVariable(Symbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Literals.m7276).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public  Flowable MatchFunctor(Sexp exp, Frame cframe, KEnvironment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m5258)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindArguments(Compound exp, Frame cframe, KEnvironment env, Globals globals)
		{
			{
				// Measures the tail after the functor, so only exactly two arguments match; zero,
				// one or three fail.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(Symbols.z15255, (Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(Symbols.z15241, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
		}
	}
}
