/*
 * Provides a callable closure that looks for a z112777 form with exactly two arguments at the head
 * of its m12756 binding and rewrites it. apply converts args into an environment for evaluate.
 * evaluate runs matchFieldAccess, which delegates the argument binding to
 * bindFieldAccessArguments, and otherwise falls back to matchAny. A match leads rewriteFieldAccess
 * to call z112761, then pass the bound z112773 value through z112779 and z112763, ending with the
 * constant xxxxx.z15549.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Iter = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LVCOLUMN_T_fmt : ClosureAtom
	{
		public com_ms_win32_LVCOLUMN_T_fmt(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment
			tmpin7931 = null;
			// MUtils.mmpat's result is cast to Environment, so it must return one; evaluate reads
			// m12756 from it.
			tmpin7931 = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evaluate(tmpin7931, globals);
		}

		//------------------------
		// Define the method evaluate
		//------------------------
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp
			tmpin7935 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable
			tmpin7936;
			Frame
			tmpin7937 = PairFrame.nil;
			// The two-argument z112777 form is tried first, then matchAny's frame gives
			// Compound.nil; Globals.FALSE results only when both give Iter.theEmptyStream.
			if (((tmpin7936 = matchFieldAccess(tmpin7935, tmpin7937, env, globals))) != Iter.theEmptyStream)
			{
				// The match result's head, cast to Frame, is adjoined so that z112773 and m12774
				// resolve in rewriteFieldAccess.
				env = env.adjoin((Frame)tmpin7936.getHead());
				return rewriteFieldAccess(env, globals);
			}
			else if (((tmpin7936 = matchAny(tmpin7935, PairFrame.nil, env, globals))) != Iter.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpin7936.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		//------------------------
		// Define the method matchAny
		//------------------------
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches every expression without new bindings by returning the frame passed in,
			// PairFrame.nil when called from evaluate.
			return cframe;
		}

		//------------------------
		// Define the method rewriteFieldAccess
		//------------------------
		public Flowable rewriteFieldAccess(Environment env, Globals globals)
		{
			// z112761 is applied to a list built from the m13932 value and the returned stream is
			// fully forced; its value is ignored, so this call matters only for its effect, which
			// happens before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13932).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Works inside out: z112779 receives a list holding the z112773 value, its result
			// heads a list ending in xxxxx.z15549, and z112763 is applied to that pair, e.g. for
			// z112773 bound to a, z112763 gets (r z15549), r being z112779's result for (a).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,
						(Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z15549).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		//------------------------
		// Define the method matchFieldAccess
		//------------------------
		public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp is not a z112777 form; otherwise the cdr of the returned
			// compound, everything after its head, is passed on for binding.
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null))
				return bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return Iter.theEmptyStream;
		}// end of matchFieldAccess


		//------------------------
		// Define the method bindFieldAccessArguments
		//------------------------
		public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail must have exactly two elements: (a b) binds a to z112773 and b to m12774,
			// and lengths of one or three give Iter.theEmptyStream.
			if (exp.Length() == 2)
			{
				// Reassigning cframe after each addBinding makes the returned frame carry both
				// bindings.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Iter.theEmptyStream;
		}// end of bindFieldAccessArguments


	}
}
