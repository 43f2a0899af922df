/*
 * Maps a call expression to a replacement whose final step uses Atoms.z1153. apply binds the
 * arguments under Symbols.m8, and Dispatch sends the head of that binding to MatchCallPattern. A
 * match whose functor is Symbols.m30 and which has two arguments yields a frame. That frame
 * extends the environment before BuildReplacement runs. A failed match falls back to Compound.nil
 * or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using Atoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;


namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// apply matches against the environment stored at construction, not against one supplied by
	/// the caller.
	/// </summary>
	public class com_ms_win32_OPENFILENAME_I_lpTemplateName : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_I_lpTemplateName(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.m8, args, this.env);
			return Dispatch(env, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp containerClassName = env.lookupVariable(Symbols.m8).getHead();
			Flowable tmp = null;
			Frame cframe = PairFrame.nil;
			// The frame head is adjoined before BuildReplacement because that method reads m26
			// from env. Without this step the lookup would not see the call's argument.
			if ((tmp = this.MatchCallPattern(containerClassName, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				return this.BuildReplacement(env, globals);
			}
			else
				if ((tmp = this.MatchFallback(containerClassName, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Echoes its frame argument. With PairFrame.nil from Dispatch, the result is Compound.nil
		/// unless that frame equals KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}
		public Flowable BuildReplacement(Environment env,Globals globals){
			// Runs z113 on z1245 and then on z115, forcing every solution and discarding the
			// results, before the returned value is built.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z1245).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			// Applies m32 to the first call argument bound as m26, crosses the result with
			// Atoms.z1153, and passes that to m16. The value m16 returns is the method's result.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Atoms.z1153).cross(Compound.consFunc, Compound.nil),null,globals);
		}
		public  Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m30)) != null)
				return BindCallArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (x, y), m26 is bound to x and z127 to y. Any
			// other count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
