/*
 * Implements a callable closure that matches its argument against one term shape and, on a match,
 * makes two calls for their effects before building and returning a nested call result. apply
 * binds the arguments to z118155, and m21696 matches the head of that value. The pattern needs
 * functor m18188 whose first argument is an m18176 term with exactly two arguments, followed by
 * exactly three more arguments bound to m18740, z118741 and m18742. On a match, m21702 runs in the
 * extended environment. If only the fallback m21704 matches the result is Compound.nil, and
 * otherwise it is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CoGetObject:ClosureAtom
	{
		public com_ms_win32_Ole32_CoGetObject(Environment env):base(env)
		{
			// com_ms_win32_Ole32_CoGetObject
		}
		public override Flowable  apply(Compound  args, Flowable  exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			// match
			return (m21696(env, globals));
		}
		public Flowable m21696(Environment env, Globals globals)
		{
			Sexp pts = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable res;
			Frame frm = PairFrame.nil;
			// Only the first frame of a successful match is adjoined, so m21702 sees m18172,
			// z118173, m18740, z118741 and m18742 as variables.
			if ((res = z121701(pts, frm, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return (m21702(env, globals));
			}
			else if ((res = m21704(pts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback branch, taken when the main pattern yields the empty stream; m21704
				// returns the empty frame it receives.
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			// next
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged.
		/// </summary>
		public Flowable m21704(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Argument lists are built with x.cross(Compound.consFunc, rest), which puts x in front of
		/// rest; a rest of Compound.nil gives a one-element list.
		/// </summary>
		public Flowable m21702(Environment env, Globals globals)
		{
			// Calls m18160 with the value of m21524 and forces all its solutions. The result is
			// discarded, so the call runs only for its effects, and it runs before the other two
			// calls.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Does the same with m21538, applied to m18172, which is the first sub-argument of the
			// matched m18176 term.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z118191 applied to two arguments. The first is m18162 applied to the result
			// of z118163 (given m18164 called with no arguments) and to the constant z121703. The
			// second is m18192 applied to m18178 of m18740, z118741 and m18742, in that order.
			// Example: for (m18188 (m18176 p q) a b c) the second argument is m18192 applied to
			// m18178 of a, b and c.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121703.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z121701(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the empty stream unless the head is an m18188 term; its argument list goes
			// on to m21700.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return (m21700(((Compound) exp).cdr, cframe, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable m21700(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An argument list with no elements means no match.
			if (exp != Compound.nil)
			{
				// z121699 matches the first argument; call sends each frame it produces, through
				// label 0, to z121697 with the remaining arguments.
				var res = z121699(exp.car, cframe, env, globals);
				com_ms_win32_Ole32_CoGetObject closure = this;
				return res.flatmap(new GenericInternalFunction(closure, 0, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Example: remaining arguments (a b c) bind m18740=a, z118741=b and m18742=c, while two or
		/// four arguments give the empty stream.
		/// </summary>
		public Flowable z121697(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// match
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, exp.car));
				exp = exp.cdr;
				// After
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z121699(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks that the first argument has functor m18176 before m21698 binds its two
			// sub-arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return (m21698(((Compound) exp).cdr, cframe, env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two sub-arguments, bound to m18172 and z118173; m21702 later passes m18172
		/// to m21538.
		/// </summary>
		public Flowable m21698(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// match
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				// After
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap in m21700: arg is a frame from the
		/// first-argument match, and state carries the remaining arguments, the environment and the
		/// globals. Labels other than 0 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
			case 0: res = z121697((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return res;
		}
	}
}
