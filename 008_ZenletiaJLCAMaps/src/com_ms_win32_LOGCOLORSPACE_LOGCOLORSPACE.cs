/*
 * Matches a call against one functor with exactly one argument and rewrites it into nested closure
 * calls looked up in the environment. apply binds the argument list to Symbols.m12756 and evaluate
 * tries matchCall. A successful match's frame is adjoined to the environment before rewrite runs;
 * if neither matcher succeeds the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LOGCOLORSPACE_LOGCOLORSPACE : ClosureAtom
	{
		public com_ms_win32_LOGCOLORSPACE_LOGCOLORSPACE(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment oEnv_0 = null;
			oEnv_0 = (Environment) MUtils.mmpat((Sexp) Symbols.m12756, (Sexp) args, (Environment) env);
			return evaluate(oEnv_0, globals);
		}
		
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Matchers report failure with KStream.theEmptyStream, so each result is compared to
			// it before its head is used as a frame.
			Sexp argument = env.lookupVariable((Atom) Symbols.m12756).getHead();
			Flowable t_0;
			Frame restSlots_0 = PairFrame.nil;
			if ((t_0 = matchCall((Sexp) argument, restSlots_0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) t_0.getHead());
				return rewrite(env, globals);
			}
			else if ((t_0 = matchFallback((Sexp) argument, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) t_0.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// Runs Symbols.z112761 on a one-element list of Symbols.m13018's value and forces all its
		/// solutions only for their effect, discarding them, then returns the chain built below.
		/// </summary>
		public Flowable rewrite(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(Symbols.z112761)).apply((Compound) ((Compound) env.lookupVariable(Symbols.m13018).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// The chain is built inside out: z112765 runs with no arguments and its result goes
			// alone to m12764. That result is paired with Constants.z113019 for z112763, which is
			// paired with z112793's result for m12792, and that goes alone to z112791. Every
			// argument list is built with cross and consFunc onto Compound.nil.
			return ((ClosureAtom) env.lookupVariable(Symbols.z112791)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.m12792)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.z112763)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.m12764)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.z112765)).apply((Compound) Compound.nil, (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), ((Sexp) Constants.z113019).cross(new InternalFunction(Compound.consFunc), Compound.nil))), (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), ((ClosureAtom) env.lookupVariable(Symbols.z112793)).apply((Compound) Compound.nil, (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), Compound.nil))), (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals);
		}
		
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the head is not Symbols.z112789, so no arguments
			// are examined.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) Symbols.z112789)) != null)
				return matchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: (a) binds Symbols.m12774 to a, while () or (a b)
			// gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m12774, (Sexp) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
