/*
 * Rewrites any argument into a fixed nested closure call. matchAny accepts every input by
 * returning the frame it is given. evaluate therefore reaches rewrite whenever that frame differs
 * from the empty stream, after adjoining it to the environment built from Symbols.m12756.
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
	public class com_ms_win32_LOGFONT : ClosureAtom
	{
		public com_ms_win32_LOGFONT(Environment env) : base(env)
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
			// Only the head of the value bound to Symbols.m12756 is passed to the matchers, and
			// both of them ignore it here.
			Sexp argument = env.lookupVariable((Atom) Symbols.m12756).getHead();
			Flowable t_0;
			Frame restSlots_0 = PairFrame.nil;
			if ((t_0 = matchAny((Sexp) argument, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		/// Forces all solutions of Symbols.z112761 on a one-element list of Symbols.z113217's value
		/// for their effect, discarding them.
		/// </summary>
		public Flowable rewrite(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(Symbols.z112761)).apply((Compound) ((Compound) env.lookupVariable(Symbols.z113217).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Calls z112765 with no arguments and passes its result alone to m12764. That result
			// is paired with Constants.m13218, and the method returns z112763 applied to the pair.
			return ((ClosureAtom) env.lookupVariable(Symbols.z112763)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.m12764)).apply((Compound) ((Compound) ((ClosureAtom) env.lookupVariable(Symbols.z112765)).apply((Compound) Compound.nil, (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), Compound.nil)), (Flowable) null, globals).cross(new InternalFunction(Compound.consFunc), ((Sexp) Constants.m13218).cross(new InternalFunction(Compound.consFunc), Compound.nil))), (Flowable) null, globals);
		}
		
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
