/*
 * Matches a single argument list against a one-argument form headed by a fixed functor and, on
 * success, rewrites it into a nested chain of procedure calls. apply binds the incoming arguments
 * to a pattern variable, and Evaluate takes that variable's head and tries MatchFunctor.
 * MatchFunctor checks the functor and hands the remaining arguments to MatchArguments. A
 * successful match yields a frame holding the lone argument, and Evaluate adjoins it to the
 * environment before calling Rewrite, so lookups in Rewrite see that binding.
 */
namespace Zenletia.JLCA.Maps
{
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	
	public class com_ms_win32_NMCUSTOMDRAW_NMCUSTOMDRAW : ClosureAtom
	{
		public com_ms_win32_NMCUSTOMDRAW_NMCUSTOMDRAW(Environment env) : base(env)
		{
		}
		/// <summary>
		/// The environment handed to Evaluate is the one MUtils.mmpat returns, built from this
		/// closure's own env with args matched against z118155, not one supplied by the caller.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return Evaluate(env, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp __pH__ = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable cframes;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream marks a failed match; any other result is treated as holding
			// a frame at its head, which is adjoined to env.
			if((cframes = MatchFunctor(__pH__, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframes.getHead());
				return Rewrite(env, globals);
			}
			else if((cframes = MatchAny(__pH__, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframes.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns cframe unchanged whatever expr is, so in Evaluate it serves as the fallback
		/// tried after the functor match fails.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable Rewrite(Environment env, Globals globals)
		{
			// These three calls apply the same procedure m18160 to one-element argument lists
			// built with cross(Compound.consFunc, Compound.nil), and each result is discarded
			// after forceAllSolutions; they run in this order before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Read inside out: m18164 gets no arguments and its result is the sole argument of
			// z118163; that result and the constant z119307 are the two arguments of m18162; that
			// and the result of m18192 feed z118191, whose result is the sole argument of m18190,
			// which is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119307.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from WfeHelper.wfeFunctorCheckExpression counts as a mismatch; otherwise the
			// result is cast to Compound and its cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: for (f a) the list is (a), which is nonempty with
			// a nil cdr, so a is bound to z118173; (f) or (f a b) returns the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
