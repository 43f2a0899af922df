/*
 * Matches an argument list and rewrites it into a new term built from functions looked up in the
 * environment. apply binds the arguments through MUtils.mmpat, and z138785 then reads the bound
 * expression and tries three matchers in order, using the first one that yields a frame. The first
 * matcher works in two stages. m38788 checks the inner functor and binds two names, and each frame
 * it yields comes back through call with label 0 to m38786, which binds the remaining argument.
 * That branch builds a term and flatmaps it through an ifinternalfunction, whose labels 68 and 67
 * return through ifmethod to ifmethod_0 or ifmethod_1. Matchers report failure as
 * KStream.theEmptyStream and success as a Frame of bindings.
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
	public class com_ms_directX_DirectSound3dBuffer_getMaxDistance : ClosureAtom
	{
		/// <summary>
		/// Re-entry point for GenericInternalFunction continuations. Label 0 is the only label
		/// created here, by z138789. Its state holds the unmatched argument tail, the environment
		/// and the globals, and arg is the frame produced by m38788. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0:  retval = m38786((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return retval;
		}
		
		/// <summary>
		/// The environment is handed to ClosureAtom, and apply later matches against the inherited
		/// env.
		/// </summary>
		public com_ms_directX_DirectSound3dBuffer_getMaxDistance(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv;
			// mmpat matches the incoming args against the pattern under z138399 and returns the
			// extended environment that z138785 reads from.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
			return z138785(newenv, globals);
		}
		
		public virtual Flowable z138785(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so each branch below sees a single
			// expression.
			Sexp arg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable matches;
			Flowable theLoopExpr;
			// Branch order matters. Each matcher starts from PairFrame.nil, and the first one not
			// returning the empty stream wins. Only the first frame of a match is used (getHead),
			// so any further alternatives are dropped.
			if ((Sexp) (matches = m38790(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matches.getHead());
				// Applies the function under m38464 to a two-element list: the value of z138411
				// and the result of calling z138465 with no arguments. Each result is then
				// flatmapped through the ifinternalfunction, which later calls back into ifmethod
				// with label 68 or 67 in this adjoined environment.
				theLoopExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(68, 67, this, env, globals));
				return theLoopExpr;
			}
			else if ((Sexp) (matches = m38794(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matches.getHead());
				// Calls the function under z138427 with a five-element list: FALSE; m38428 applied
				// to the results of z138429 and m38430; the constant z138791; z138431 applied to a
				// single z138477 term; and z138403 applied to the constant m7352. The z138477 term
				// combines m38478's result, z138479 applied to MUtils.theexecuting of the
				// one-element list holding m38480 together with the value bound to m38530, and
				// z138795's result.
				theLoopExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138791).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138795).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
				return theLoopExpr;
			}
			else if ((Sexp) (matches = m38796(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m38796 places no condition on the expression, so it is tried last. Placed
				// earlier, it would take inputs meant for the two narrower patterns. This branch
				// yields the empty list.
				env = env.adjoin((Frame) matches.getHead());
				return Compound.nil;
			}
			else
			{
				// Reached only when all three matchers return the empty stream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Dispatches the two labels created in z138785: 68 goes to ifmethod_0 and 67 to
		/// ifmethod_1. Any other label gives null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable retval = null;
			switch (label)
			{
				
				case 68:  retval = ifmethod_0(env, globals); break;
				
				case 67:  retval = ifmethod_1(env, globals); break;
			}
			return retval;
		}
		
		private Flowable ifmethod_0(Environment env, Globals globals)
		{
			// Calls z138419 on a two-element list. The first element is m38420 applied to z138403
			// of the constant z126659 and the constant z138791. The second is z138423 wrapping
			// m38564 over a z138459 term, which pairs z138403 of the constant m38792 with z138421
			// of the value bound to m38530.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138791).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38792).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		private Flowable ifmethod_1(Environment env, Globals globals)
		{
			// Same outer shape as ifmethod_0, with three differences. m38420's first argument is
			// z138421 of the value bound to z138411. m38564 is not wrapped in z138423. The z138459
			// term pairs z138403 of the constant z11989 with z138463 over z138421 of the m38530
			// value and z138423 of the constant m5032.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138791).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z11989).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public virtual Flowable m38796(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any expression and returns the incoming frame with no bindings added.
			return cframe;
		}
		
		public virtual Flowable m38794(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the head is not m38426. Otherwise the cdr of the
			// returned compound is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
			{
				return z138793(((Compound) ((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable z138793(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For (v) it binds m38530 to v, while nil or (v w) give
			// the empty stream. m38786 applies the same rule.
			if ((Sexp) exp != Compound.nil && (Sexp) exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable m38790(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Outer functor check for the first branch of z138785. The argument list goes on to
			// z138789.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
			{
				return z138789(((Compound) ((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable z138789(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) exp != Compound.nil)
			{
				// The first argument must match the inner pattern. Every frame m38788 yields is
				// extended by m38786 with the rest of the arguments via call label 0, so the
				// result is a stream of complete frames.
				Flowable s = m38788(exp.car, cframe, env, globals);
				return s.flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				// An argument list with no elements cannot match.
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable m38786(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// On the label 0 path, exp is the argument tail left after the inner pattern, so
			// exactly one element must remain. For example, the tail (v) binds m38530 to v on the
			// frame m38788 built.
			if ((Sexp) exp != Compound.nil && (Sexp) exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable m38788(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inner functor check. On success, its two arguments are bound by z138787.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
			{
				return z138787(((Compound) ((Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable z138787(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (p q), z138411 is bound to p and m38412 to q on
			// the same frame, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
