/*
 * Dispatches two calls by pattern matching their argument lists. Each class is a closure whose
 * apply first binds the arguments against a pattern, then tries its match clauses in order. The
 * first clause whose matcher returns something other than the empty stream has the first frame of
 * that stream adjoined to the environment, and that clause produces the result. In the first
 * class, the inner clause matches a list led by one of two constants and binds the rest as a
 * segment; the alternatives are combined through interleave and flatmap callbacks that re-enter
 * through call. If no clause matches, Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_dxmedia_Transform2Bvr:ClosureAtom
	{
		public com_ms_dxmedia_Transform2Bvr(Environment env):base(env)
		{ }
		
		/// <summary>
		/// Matches the incoming argument list against the pattern under m77840, which gives an
		/// environment holding its bindings, and hands that environment to the clause dispatcher
		/// z178679.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment rho = null;
			rho  = ((Environment ) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env));
			return z178679(rho, globals);
		}
		
		/// <summary>
		/// Tries two outer clauses in order on the first value bound to m77840. A clause applies
		/// when its matcher returns something other than KStream.theEmptyStream, and only the head
		/// frame of that result is adjoined.
		/// </summary>
		public Flowable  z178679(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Flowable dframe = null;
			Frame cframe = PairFrame.nil;
			// m78680 returns the frame it receives, so this clause places no condition on expr and
			// adds no bindings.
			if((dframe = m78680(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return m78682(env, globals);
			}
			else if((dframe = z178693(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  z178693(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Chooses between two results by matching the first value bound to z178583. If that value
		/// is a list led by one of two constants, the first form is built; otherwise the catch-all
		/// m78692 selects the second. Both forms apply the function bound to z177847 and differ
		/// only in the constant joined last, z178691 versus m76716.
		/// </summary>
		public Flowable  m78682(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178583).getHead();
			Flowable dframe = null;
			Frame cframe = PairFrame.nil;
			if((dframe = m78690(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				// Applies the function bound to m77848 to z166733 wrapped with Compound.consFunc,
				// joins z178691 the same way, and passes the combined value to the function bound
				// to z177847.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z178691).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else if((dframe = m78692(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m76716).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  m78692(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Only a non-null result of wfeCheckExpression goes on, and it is then treated as a
		/// Compound list; anything else yields the empty stream.
		/// </summary>
		public Flowable  m78690(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return z178689((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z178689(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot match, because a head element is required.
			if(exp != Compound.nil)
			{
				// Each frame produced for the head reaches call with label 1 through flatmap,
				// which binds the remaining elements. The order of the state array, {cdr, env,
				// globals}, must match the indices read in call.
				Flowable frames = m78684(exp.car, cframe, env, globals);
				com_ms_dxmedia_Transform2Bvr rthis = this;
				int label = 1;
				object[] state = new object[]{exp.cdr, env, globals};
				return frames.flatmap(new GenericInternalFunction(rthis, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z178683(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m78688(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m78592 to a SegmentAtom spanning exp, which is the tail after the head. For a list
		/// (H a b) whose head matched, the binding holds the segment (a b).
		/// </summary>
		public Flowable  m78688(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78592, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Produces frames for the head element under two alternatives. The stream from m78686
		/// comes first and is interleaved with a promise that, when forced through call with label
		/// 0, runs z178687 from the same starting frame, frame1.
		/// </summary>
		public Flowable  m78684(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame1 = cframe;
			Flowable dframes = null;
			dframes = m78686(exp, cframe, env, globals);
			Flowable frames = dframes;
			com_ms_dxmedia_Transform2Bvr rthis = this;
			int label = 0;
			object[] state = new object[]{exp, frame1, env, globals};
			return frames.interleave(new GenericPromise(rthis, label, state));
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame when exp equals m78586, either directly or as the
		/// expression inside a typed expression; otherwise it returns the empty stream.
		/// </summary>
		public Flowable  z178687(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
				if(!exp.typedExpressionp() || !((Sexp) exp.getExpression()).equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// This is the same test as z178687, against z178585, so a head equal to either constant
		/// matches.
		/// </summary>
		public Flowable  m78686(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
				if(!exp.typedExpressionp() || !((Sexp) exp.getExpression()).equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable  m78680(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Resumes deferred matching steps. Label 0 comes from the promise in m78684 and ignores
		/// arg; label 1 comes from the flatmap in z178689 and takes arg as the frame produced for
		/// the head. Any other label leaves expr null.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable expr = null;
			switch (label)
			{
				
				case 0: 
					expr = z178687(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				case 1: 
					// state[0] is the list tail stored by z178689, so the segment binding covers
					// only the elements after the head.
					expr = z178683(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
			return expr;
		}
	}
	public class com_ms_dxmedia_Transform2Bvr_getCOMPtr:ClosureAtom
	{
		
		public com_ms_dxmedia_Transform2Bvr_getCOMPtr(Environment env):base(env)
		{ }
		
		/// <summary>
		/// Entry works the same way as in the first class: the arguments are bound against m77840,
		/// then dispatched to m78698.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment rho = null;
			rho  = ((Environment ) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env));
			return m78698(rho, globals);
		}
		
		/// <summary>
		/// Tries three clauses on the first value bound to m77840. The first is a z177913 functor
		/// wrapping one m77860 functor of two arguments, and it returns the value bound to z177861
		/// without applying it. The second is an m77946 functor with no arguments, and it applies
		/// the function bound to z177947 to an empty list. Anything else returns Compound.nil.
		/// </summary>
		public Flowable  m78698(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Flowable dframe = null;
			Frame cframe = PairFrame.nil;
			if((dframe = m78702(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
			}
			else if((dframe = m78704(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177947).apply(Compound.nil, (Flowable) null, globals);
			}
			else if((dframe = z178705(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) dframe.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  z178705(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  m78704(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must be m77946, and its argument list, the cdr, must then be empty for
			// z178703 to succeed.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null)
				return z178703(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z178703(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  m78702(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null)
				return z178701(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z178701(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, meaning a non-empty list whose cdr is nil; that
			// single argument is then matched by m78700.
			if(exp != Compound.nil)
				if(exp.cdr == Compound.nil)
					return m78700(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable  m78700(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null)
				return z178699(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z178699(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, bound in order: for (F x y) under functor
			// m77860, the frame gains m77856 = x and z177857 = y, and any other argument count
			// yields the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
