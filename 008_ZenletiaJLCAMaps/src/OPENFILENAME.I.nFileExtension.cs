/*
 * Maps a call expression to a replacement whose final step uses Atoms.z1173. The arguments given
 * to apply are bound under Symbols.m8, and Dispatch matches the head of that binding with
 * MatchCallPattern. That method needs functor Symbols.m30 and two arguments, and it records them
 * in a frame. When the match succeeds, BuildReplacement evaluates in the extended environment.
 * When it fails, the fallback gives Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_OPENFILENAME_I_nFileExtension : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_I_nFileExtension(Environment env):base(env)
		{	
		}
		/// <summary>
		/// Matching starts from the environment captured by the constructor.
		/// </summary>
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
			// A non-empty match result means the call's arguments were bound, and adjoining its
			// head makes m26 visible to BuildReplacement.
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
		/// Gives back the frame it receives without inspecting expr. Dispatch's second branch
		/// therefore depends only on how PairFrame.nil compares with KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}
		
		public Flowable BuildReplacement(Environment env,Globals globals){
			// These z113 calls run for their evaluation alone, since the forced solutions are
			// discarded. They come before the m16 call that produces the result.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z1245).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			// m32 is applied to m26, which is the first call argument. That result is crossed with
			// Atoms.z1173 via Compound.consFunc and handed to m16.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Atoms.z1173).cross(Compound.consFunc, Compound.nil),null,globals);
		}
		
		public  Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m30)) != null)
				return BindCallArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks for exactly two arguments. For (p, q), m26 is bound to p and z127 to q, and
			// the frame is returned. Other lengths give KStream.theEmptyStream.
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
