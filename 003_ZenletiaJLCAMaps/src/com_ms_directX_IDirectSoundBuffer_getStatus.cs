/*
 * Implements a callable closure that matches the head of one bound argument against three
 * structural forms, tried in order, and builds a result by calling functions looked up in the
 * environment. apply binds the argument list through MUtils.mmpat, then m63348 runs the matchers
 * m63352, m63354 and z163355 in turn. Each matcher returns either a frame of new bindings or
 * KStream.theEmptyStream. A successful frame is adjoined to the environment before that branch
 * builds its result, so the branch can read the variables the pattern bound.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_IDirectSoundBuffer_getStatus:ClosureAtom
	{
		public com_ms_directX_IDirectSoundBuffer_getStatus(Environment env): base(env)
		{
		}
		/// <summary>
		/// The environment that mmpat produces from args is passed on, and m63348 reads the m60892
		/// binding from it, so the pattern must bind that name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
			return m63348(matched, globals);
		}
		public Flowable m63348(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; the rest of it is ignored.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable sk = null;
			// The first two alternatives start from this empty frame, and the third starts from
			// PairFrame.nil directly.
			Frame cframe = PairFrame.nil;
			// A match is detected by reference inequality with the shared empty stream, and the
			// head of the returned value is then taken as the frame of bindings.
			if ((object)(sk = m63352(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoining the frame makes m60904 and z160905, bound from the two-argument inner
				// form, visible to the lookups below.
				env = env.adjoin((Frame) (object) sk.getHead());
				// The argument lists are built with cross(consFunc, ...), which conses an element
				// onto a list ending in Compound.nil. The m60904 value is wrapped in a one-element
				// list and passed to m60916, whose result feeds the nested applications.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil,null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39414.cross(Compound.consFunc, Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(Compound.nil,null, globals).cross(Compound.consFunc, Compound.nil)),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals);
			}
			else if ((object)(sk = m63354(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) sk.getHead());
				// Reached only when the head is a compound with functor m60920 and no arguments.
				// The list passed to z160921 starts with Globals.FALSE.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil,null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39414.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(Compound.nil,null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil))))),null, globals);
			}
			else if ((object)(sk = z163355(exp, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) sk.getHead());
				// z163355 accepts any expression, so a head that matches neither earlier form
				// yields Compound.nil.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Matches unconditionally by returning the incoming frame unchanged.
		/// </summary>
		public Flowable z163355(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Frame) (object) cframe;
		}
		public Flowable m63354(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp is not a compound headed by functor m60920. Otherwise its
			// cdr, the argument list, is checked next.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return z163353(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z163353(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, and no bindings are added.
			if ((object)exp == (object)Compound.nil)
				return (Frame) (object) cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable m63352(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return z163351(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z163351(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, which is then matched recursively against the m60908
			// form.
			if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil))
				return m63350(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m63350(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return z163349(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z163349(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For the arguments (a b), Length is 2, so m60904 is bound to a and z160905 to b. A
			// list of any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
