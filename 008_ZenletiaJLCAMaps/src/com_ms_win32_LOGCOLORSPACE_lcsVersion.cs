/*
 * Rewrites a two-argument call whose functor is Symbols.z112777. apply binds the arguments to
 * Symbols.m12756 and evaluate tries matchCall. On success, rewrite runs in the environment
 * extended by the match frame; if no matcher succeeds the result is Globals.FALSE.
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
	public class com_ms_win32_LOGCOLORSPACE_lcsVersion : ClosureAtom
	{
		public com_ms_win32_LOGCOLORSPACE_lcsVersion(Environment env) : base(env)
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
			Sexp argument = env.lookupVariable((Atom) Symbols.m12756).getHead();
			Flowable t_0;
			Frame restSlots_0 = PairFrame.nil;
			// On success the frame holds bindings for Symbols.z112773 and Symbols.m12774, which
			// adjoin makes visible to rewrite.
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
		/// Forces every solution of Symbols.z112761 applied to the value of Symbols.m13018 for its
		/// effect before the result is built.
		/// </summary>
		public Flowable rewrite(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(Symbols.z112761)).apply((Compound) ((Compound) env.lookupVariable(Symbols.m13018).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Applies z112779 to a one-element list holding the first matched argument, bound to
			// z112773. Its result is paired with Constants.z113199, and the method returns z112763
			// applied to that two-element list.
			return ((ClosureAtom) env.lookupVariable(Symbols.z112763)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.z112779)).apply((Compound) ((Compound) env.lookupVariable(Symbols.z112773).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), ((Sexp) Constants.z113199).cross(new InternalFunction(Compound.consFunc), Compound.nil))), (Flowable) null, globals);
		}
		
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an expression whose functor passes the check against Symbols.z112777 reaches
			// matchArguments, which receives its cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) Symbols.z112777)) != null)
				return matchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (a b), z112773 is bound to a and m12774 to b;
			// any other length returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z112773, (Sexp) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m12774, (Sexp) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
