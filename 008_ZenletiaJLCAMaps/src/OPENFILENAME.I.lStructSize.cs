/*
 * Maps a call expression to a replacement expression that is built at run time. apply binds the
 * incoming arguments under Symbols.m8. Dispatch then takes the head of that binding and passes it
 * to MatchCallPattern. If the match succeeds, its frame is joined to the environment and
 * BuildReplacement computes the result. Otherwise the fallback check decides between Compound.nil
 * and Globals.FALSE.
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
	/// Holds the environment it was created with, and apply matches against that stored environment
	/// rather than against the caller's.
	/// </summary>
	public class com_ms_win32_OPENFILENAME_I_lStructSize : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_I_lStructSize(Environment env):base(env)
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
			// Only a successful call match reaches BuildReplacement. The returned frame's head is
			// adjoined first so that m26 and z127 can be looked up there.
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
		/// Returns the frame it is given unchanged. Dispatch passes PairFrame.nil, so the fallback
		/// branch yields Compound.nil whenever that frame differs from KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}
		
		public Flowable BuildReplacement(Environment env,Globals globals){
			// The two z113 calls must run before the final value is built. Their forced results
			// are dropped, so only the act of evaluating them matters.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z1245).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z115).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			// m26 holds the first call argument. m32's result for it is crossed with Atoms.z1163
			// through Compound.consFunc, and m16 is applied to that.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Atoms.z1163).cross(Compound.consFunc, Compound.nil),null,globals);
		}
		
		public  Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// An expression whose functor is not m30 returns the empty stream, which sends
			// Dispatch to the fallback.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m30)) != null)
				return BindCallArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks for exactly two arguments. For arguments (a, b), m26 is bound to a and z127
			// to b. One or three arguments return KStream.theEmptyStream.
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
