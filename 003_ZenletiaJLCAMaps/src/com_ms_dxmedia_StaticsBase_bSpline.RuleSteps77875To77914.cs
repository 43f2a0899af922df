/*
 * Matches a list expression against one rule, one element at a time, by chaining streams together.
 * m77912 checks the head functor, then a chain of per-position stages each consumes one element of
 * the argument list. Each stage extends a binding Frame, filters it through a guard and hands the
 * tail on by flatmap. Results travel as Flowable streams, where the empty stream means failure and
 * a Frame means success, so several alternative bindings can flow through at once. Guards evaluate
 * an expression in env adjoined with the candidate frame and either keep that frame or drop it.
 * m77914 builds the rule's output term from variables looked up in env, after first forcing two
 * other computations.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_StaticsBase_bSpline : ClosureAtom
	{
		/// <summary>
		/// Returns z177917 applied to two arguments. The first is z177849's result wrapped by
		/// m77848 and then by three nested z177847 calls. The second is z177919 applied to the
		/// m77916 results for five variables.
		/// </summary>
		public Flowable m77914(Environment env, Globals globals)
		{
			// The solutions of this call are forced and then dropped, so none of its values reach
			// the returned term.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77846).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Each cross(Compound.consFunc, tail) conses a value onto tail. With X as m77848's
			// result, the innermost z177847 gets (X m66822), the next gets (that result, z166823)
			// and the outer one gets (that result, m77918).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177849).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m77918.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returning null means the functor is not z177913, and the rule
		/// yields the empty stream. Otherwise only the argument list (the cdr) is matched.
		/// </summary>
		public Flowable m77912(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null) return this.z177911(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable z177911(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list gives no match, since this stage needs an element to consume.
			if (exp != Compound.nil)
			{
				// z177877 matches the first argument. flatmap runs the continuation once per frame
				// it yields, so alternative bindings each proceed separately.
				var stream = this.z177877(exp.car, cframe, env, globals);
				com_ms_dxmedia_StaticsBase_bSpline owner = this;
				// callIndex selects which method of this class GenericInternalFunction runs for
				// each frame. args carries the unmatched tail, env and globals to that method.
				int callIndex = 9;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(owner, callIndex, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable z177875(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The match on the head goes straight through guard z177885 before the tail is
				// handed on, so frames the guard rejects never reach later positions.
				var stream = this.z177885(this.z177883(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_StaticsBase_bSpline owner = this;
				int callIndex = 8;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(owner, callIndex, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m77878(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same shape as the stage above, with matcher z177891, guard z177893 and
				// continuation index 7.
				var stream = this.z177893(this.z177891(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_StaticsBase_bSpline owner = this;
				int callIndex = 7;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(owner, callIndex, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m77886(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same shape again, with matcher z177897, guard z177899 and continuation index 6.
				var stream = this.z177899(this.z177897(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_StaticsBase_bSpline owner = this;
				int callIndex = 6;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(owner, callIndex, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m77894(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same shape again, with matcher z177903, guard z177905 and continuation index 5.
				var stream = this.z177905(this.z177903(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_StaticsBase_bSpline owner = this;
				int callIndex = 5;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(owner, callIndex, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable m77900(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This is the final position and requires exactly one remaining element. For (x) it
			// binds x and runs the guard; (x y) or an empty list yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return this.m77910(this.m77908(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps or drops the candidate frame according to the guard expression z177907. The frame
		/// itself is returned unchanged when it passes.
		/// </summary>
		public Flowable m77910(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else
			{
				Flowable resultExpr = null;
				resultExpr = this.z177907(env.adjoin((Frame)matchresult), globals);
				// There are three cases. An empty result drops the frame; a single result keeps
				// matchresult unless it is Globals.FALSE; several results are flatmapped with
				// index 4, which receives matchresult.
				if (resultExpr == KStream.theEmptyStream) resultExpr = KStream.theEmptyStream; else if (resultExpr.isSingletonStream()) if (resultExpr != Globals.FALSE) resultExpr = matchresult; else resultExpr = KStream.theEmptyStream; else
				{
					Flowable results = resultExpr;
					com_ms_dxmedia_StaticsBase_bSpline owner = this;
					int callIndex = 4;
					object[] args = new object[1];
					args[0] = matchresult;
					resultExpr = results.flatmap(new GenericInternalFunction(owner, callIndex, args));
				}
				return resultExpr;
			}
		}
		/// <summary>
		/// Applies m77880 to the list (value of m77906, z177889 applied to constant m67160).
		/// Because env is adjoined with the candidate frame, m77906 resolves to the element just
		/// bound by m77908.
		/// </summary>
		public Flowable z177907(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m77908(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m77906 to the raw element. The (Flowable) cast throws InvalidCastException if
			// exp is not a Flowable.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// This is the same keep-or-drop guard as m77910, but it evaluates m77902 and uses
		/// continuation index 3 when that yields several results.
		/// </summary>
		public Flowable z177905(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; else
			{
				Flowable resultExpr = null;
				resultExpr = this.m77902(env.adjoin((Frame)matchresult), globals);
				if (resultExpr == KStream.theEmptyStream) resultExpr = KStream.theEmptyStream; else if (resultExpr.isSingletonStream()) if (resultExpr != Globals.FALSE) resultExpr = matchresult; else resultExpr = KStream.theEmptyStream; else
				{
					Flowable results = resultExpr;
					com_ms_dxmedia_StaticsBase_bSpline owner = this;
					int callIndex = 3;
					object[] args = new object[1];
					args[0] = matchresult;
					resultExpr = results.flatmap(new GenericInternalFunction(owner, callIndex, args));
				}
				return resultExpr;
			}
		}
	}
}
