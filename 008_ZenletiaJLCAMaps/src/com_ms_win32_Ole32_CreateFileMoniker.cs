/*
 * Rewrites one call form by pattern matching inside the Kablok runtime. apply binds the incoming
 * arguments under z118155 and hands the head of that binding to multipleValueCall. The matcher
 * chain is matchCallExpression, then matchCallArguments, then matchTarget and bindPairElements,
 * then bindSingleArgument through the call continuation. It checks for an m18188 form whose first
 * argument is a two-element m18176 form, followed by exactly one further argument. Variables bound
 * on success are adjoined to the environment before handleOkToCallProc reads them, so the match
 * must run first.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CreateFileMoniker : ClosureAtom
	{
		public com_ms_win32_Ole32_CreateFileMoniker(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches args against the z118155 pattern and returns a new environment
			// extending this.env, and multipleValueCall reads z118155 from it.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return multipleValueCall(env, globals);
		}

		public Flowable multipleValueCall(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The first frame yielded by the match stream is adjoined, so its bindings for m18172,
			// z118173 and z121549 are visible to handleOkToCallProc.
			if ((result = matchCallExpression(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return handleOkToCallProc(env, globals);
			}
			else
			{
				// matchDefault returns the frame it receives, so Globals.FALSE is reached only if
				// PairFrame.nil compares equal to the empty stream; otherwise the fallback yields
				// Compound.nil.
				if ((result = matchDefault(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result.getHead());
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Fallback matcher that accepts any expression and adds no bindings.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}

		public Flowable handleOkToCallProc(Environment env, Globals globals)
		{
			// The two side-effecting calls run before the result is built, and forceAllSolutions
			// drains each stream so their effects happen eagerly. Each call receives a one-element
			// list built by consing a bound value onto nil.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z118191 applied to a two-element list. The first element is m18162
			// over a z118163 result paired with z122023. The second is m18192 over m18178 applied
			// to the single argument bound as z121549.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122023.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor is not m18188; otherwise its
			// cdr holds the call's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
			{
				return matchCallArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable matchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable z120 = matchTarget(exp.car, cframe, env, globals);
				// For every frame produced by matchTarget on the first argument, label 0 in call
				// runs bindSingleArgument on the remaining arguments, carrying env and globals in
				// the state array.
				return (z120.flatmap(new GenericInternalFunction(this, 0, new object[]
				{
					exp.cdr, 
					env, 
					globals
				})));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable bindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one argument follows the target; for example, two
			// trailing arguments give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, exp.car));
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The target must itself be an m18176 form for its elements to be bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{
				return bindPairElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable bindPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required. For (a b), m18172 binds to a and z118173 binds to
			// b, while any other length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Continuation entry used by flatmap. state is the array built in matchCallArguments, and
		/// arg is the frame from matchTarget. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = (bindSingleArgument((Compound) state[0], ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])));
					break;
			}
			return result;
		}
	}

}
