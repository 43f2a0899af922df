/*
 * Implements a callable closure that matches its argument list against a stored pattern, then
 * rewrites it by the first of three clause shapes that fits. apply binds the arguments under
 * m27814 with MUtils.mmpat, and z130155 reads that pattern back and tries the matchers m30160,
 * z130163 and m30164 in that order. Each matcher threads a Frame of bindings through nested
 * helpers and returns either that frame or KStream.theEmptyStream. The winning frame is adjoined
 * to the environment, and the clause body builds argument lists with cross and Compound.consFunc
 * and applies functions looked up there, continuing through call and ifmethod by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Runs as a closure over the environment handed to the constructor; the nested matchers
	/// re-enter it through call and ifmethod by integer label.
	/// </summary>
	public class com_ms_directX_Direct3dRMFrame_getTransform:ClosureAtom
	{
		public com_ms_directX_Direct3dRMFrame_getTransform(Environment env): base(env)
		{
		}
		/// <summary>
		/// The binding environment from mmpat replaces the one passed in, so every later lookup of
		/// m27814 sees these arguments.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814, args, env);
			return z130155(matchEnv,globals);
		}
		public Flowable z130155(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so any further elements of the argument
			// list are ignored.
			Sexp pattern = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814).getHead();
			Flowable ret = null;
			// Each matcher starts from the empty frame, so bindings from a failed clause never
			// reach the next one.
			Frame tframe = PairFrame.nil;
			// A matcher that fails returns the shared KStream.theEmptyStream instance, which is
			// why a reference comparison is enough to detect failure.
			if(!((ret = m30160(pattern,tframe,env,globals)) == KStream.theEmptyStream))
			{
				// Takes the first frame of the matcher's result; any later alternatives in that
				// stream are discarded.
				tframe = (Frame)ret.getHead();
				env = env.adjoin(tframe);
				// Applies m29582 to the two-element list (m27826 value, result of z129583 called
				// with no arguments), then feeds each result to ifinternalfunction, which
				// continues into ifmethod with label 30 or 29.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m29582).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129583).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).flatmap((InternalFunction)new ifinternalfunction(30,29,this,env,globals));
			}
			else if(!((ret = z130163(pattern,tframe,env,globals)) == KStream.theEmptyStream))
			{
				tframe = (Frame)ret.getHead();
				env = env.adjoin(tframe);
				// Builds one argument list for m27844: Globals.FALSE, then the z127845 result, the
				// constant z130161, an m27848 result wrapping the bound m27924 value through
				// MUtils.theexecuting, and m27818 applied to m7352.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27844).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27846).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127847).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z130161).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27924)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),null,globals);
			}
			else if(!((ret = m30164(pattern,tframe,env,globals)) == KStream.theEmptyStream))
			{
				tframe = (Frame)ret.getHead();
				env = env.adjoin(tframe);
				// m30164 matches any pattern without binding anything, so this clause yields the
				// empty list whenever the two clauses above fail.
				return Compound.nil;
			}
			else
			{
				// Fallback result for the case where none of the three matchers returns a frame.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Ignores the expression and returns the incoming frame unchanged.
		/// </summary>
		public Flowable m30164(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z130163(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When WfeHelper accepts the expression for functor z127843, its argument list (the
			// cdr) is matched further; otherwise the clause fails.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127843)) != null)
			return m30162(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m30162(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: (c) binds m27924 to c, while nil or (c d) fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27924,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m30160(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor gate as z130163, but for z127835; the argument list goes on to z130159.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127835)) != null)
			return z130159(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z130159(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot match, since the first argument must be an m27830
			// form.
			if(exp != Compound.nil)
			{
				// Matches the first argument; the result is either a frame or the empty stream.
				Flowable temp_var_9618 = m30158(exp.car,cframe,env,globals);
				// flatmap passes each frame from the first match on to call with label 0, carrying
				// the remaining arguments, env and globals as state; on the empty stream nothing
				// further runs.
				return temp_var_9618.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the last argument of the first clause exactly like m30162, binding m27924 to it.
		/// </summary>
		public Flowable m30156(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27924,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m30158(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks that the first argument is an m27830 form before its two operands are bound.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27830)) != null)
			return z130157(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z130157(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two operands: for (p q), m27826 becomes p and z127827 becomes q; (p)
			// or (p q r) fails. So (z127835 (m27830 p q) c) yields m27826=p, z127827=q, m27924=c.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127827,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry used by GenericInternalFunction; state holds the remaining arguments,
		/// the environment and globals, in the order z130159 stored them.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				// The frame built so far arrives as arg, so the m27924 binding is added on top of
				// the m27826 and z127827 bindings.
				case 0:ret = m30156((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			// Any label other than 0 returns null.
			return ret;
		}
		
		/// <summary>
		/// Continuations for ifinternalfunction; env already holds the first clause's bindings.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			switch(label)
			{
				
				// Applies m27836 to two items: z127837 of (m27838 applied to the m27826 value,
				// z130161), and m27840 of a z127883 result that combines m27838 of the m27924
				// value with m27840 of m5032 through z129147.
				case  29 :
					ret =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z130161).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127883).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27924).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
					break;
				// Like label 29, but z127837 gets m27818 applied to z126659 instead of the m27826
				// value, and the m27924 value passes through m27838 and z127883 without the
				// z129147 step.
				case  30 :
					ret =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z126659).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z130161).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127883).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27924).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
					break;
			}
			// Any label other than 29 or 30 returns null.
			return ret;
		}
	}
}
