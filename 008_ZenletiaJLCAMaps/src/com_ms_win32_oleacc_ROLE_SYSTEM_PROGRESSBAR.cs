/*
 * Matches one argument against a functor test and, on a match, runs a fixed rewrite through
 * procedures looked up in the environment. apply binds args to z118155, and evaluate takes the
 * head of that value. matchPattern checks it with WfeHelper.wfeFunctorCheckExpression against
 * m18176, and bindPatternArgs binds its two arguments in a fresh frame. evaluate adjoins that
 * frame so that rewrite can read those bindings. If the pattern fails, matchAny supplies the
 * fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_ROLE_SYSTEM_PROGRESSBAR
		: ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_PROGRESSBAR(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat receives args together with this.env, the environment captured at
			// construction; evaluate reads z118155 from the environment it returns.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return evaluate(env, globals);
		}

		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp tag_class = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
			// Results are compared by reference with the shared KStream.theEmptyStream instance,
			// which matchPattern and bindPatternArgs return on failure; any other result is used
			// as a frame of bindings.
			if ((object) (r = matchPattern(tag_class, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				return rewrite(env, globals);
			}
			else if ((object) (r = matchAny(tag_class, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				// This is the fallback branch. matchAny ignores the expression and returns the
				// frame it is given, here PairFrame.nil, so this branch yields Compound.nil
				// instead of a rewrite.
				env = env.adjoin((Frame) r.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			{
				return cframe;
			}
		}

		public Flowable rewrite(Environment env, Globals globals)
		{
			// The first two calls run only for their effects, and forceAllSolutions makes their
			// streams run to the end before the result is built. The second call passes m18172,
			// which bindPatternArgs bound to the first pattern argument.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Calls m18162 with a two-element list. The first element is z118163 applied to the
			// result of calling m18164 with no arguments; the second is the constant z123629.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123629.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the expression failed the m18176 functor check. A non-null
			// result is cast to Compound, and its cdr holds the arguments.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. For example, (m18176 a b) binds m18172 to a and
			// z118173 to b, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
