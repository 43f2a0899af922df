/*
 * Implements a callable closure that matches its argument against one term shape and returns a
 * value looked up in the extended environment. apply binds the incoming arguments to z118155, and
 * z121685 takes the head of that value as the term to match. The main pattern, checked by m21690,
 * z121689, m21688 and m21686 in turn, needs functor m18188 whose first argument is an m18176 term
 * with exactly two arguments, followed by exactly six more arguments. The six-argument tail is
 * checked through a flatmap continuation that comes back in via call. A match returns the value of
 * m21628; otherwise a fallback pattern gives Compound.nil, and if that also fails the result is
 * Globals.FALSE.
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
	
	public class com_ms_win32_Ole32_CoGetInstanceFromIStorage:ClosureAtom
	{
		public com_ms_win32_Ole32_CoGetInstanceFromIStorage(Environment env):base(env)
		{
			// com_ms_win32_Ole32_CoGetInstanceFromIStorage
		}
		public override Flowable  apply(Compound  args, Flowable  exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches the argument list against z118155 on top of the closure's captured
			// environment, and z121685 reads the matched value back from this env.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			// match
			return z121685(env, globals);
		}
		public Flowable z121685(Environment env, Globals globals)
		{
			// Only the head of the z118155 value is matched, so any further elements of that value
			// are ignored.
			Sexp pts = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable res;
			Frame frm = PairFrame.nil;
			// Each pattern starts from an empty frame and a non-empty stream means a match; only
			// the first frame is adjoined, so any later solutions are dropped.
			if ((res = m21690(pts, frm, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				// m21628 is not one of the names the pattern binds, so it resolves through the
				// adjoined frame to a binding in the enclosing environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628);
			}
			else if ((res = z121691(pts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when the main pattern yields the empty stream; z121691 hands back
				// the empty frame it receives, and this branch returns Compound.nil.
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			// next
			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback pattern: ignores the expression and returns the given frame as its result.
		/// </summary>
		public Flowable z121691(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m21690(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives back the term when its functor is m18188 and null
			// otherwise; only the argument list (cdr) goes on to z121689.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return (z121689(((Compound) exp).cdr, cframe, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable z121689(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An m18188 term with no arguments fails at once.
			if (exp != Compound.nil)
			{
				// The first argument must match m18176 with two arguments; flatmap then runs label
				// 0 (m21686) on each resulting frame with the remaining arguments, so m21686
				// extends the bindings m21688 made.
				var res = m21688(exp.car, cframe, env, globals);
				com_ms_win32_Ole32_CoGetInstanceFromIStorage closure = this;
				return res.flatmap(new GenericInternalFunction(closure, 0, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Example: for (m18188 (m18176 a b) c d e f g h) the tail (c d e f g h) has length 6 and
		/// binds m18740=c, z118741=d, m18742=e, z118743=f, m18744=g, m21676=h; a tail of 5 or 7
		/// elements gives the empty stream.
		/// </summary>
		public Flowable m21686(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// match
			if (exp.Length() == 6)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21676, exp.car));
				exp = exp.cdr;
				// After
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m21688(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return (z121687(((Compound) exp).cdr, cframe, env, globals));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, bound in order to m18172 and z118173.
		/// </summary>
		public Flowable z121687(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Resumes the continuation built in z121689: state holds the remaining arguments, the
		/// environment and the globals, and arg is the frame from the first-argument match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
			case 0: res = m21686((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return res;
		}
	}
}
