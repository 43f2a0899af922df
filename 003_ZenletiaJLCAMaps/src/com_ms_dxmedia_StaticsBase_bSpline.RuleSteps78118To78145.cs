/*
 * Matches rule patterns against s-expressions and tests conditions on the bindings those matches
 * produce. Matchers such as z178143, m78120 and m78118 take an expression and a frame. On a match
 * they add bindings for the parts they accept and return the extended frame; on a mismatch they
 * return KStream.theEmptyStream. Condition steps such as z178145 take that frame as matchresult
 * and evaluate a generated expression in env adjoined with it. They pass the frame on only when
 * the test succeeds. z178137 chains one matcher and one condition step, so the frame built by the
 * match is what the condition sees.
 */
using System;
using Zenletia.Kablok.Runtime;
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
	
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		/// <summary>
		/// Returns a frame only when the input has the one-element shape and the condition on its
		/// element also holds.
		/// </summary>
		public Flowable z178137(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only a one-element list: exp must be non-nil with a nil tail. The casts to
			// object make these reference-identity tests against the shared nil and empty-stream
			// singletons, not overloaded equality.
			if ((object) exp  != (object)Compound.nil  &&  (object) exp .cdr  == (object)Compound.nil)
				return z178145(z178143(exp .car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a match result: on success it returns matchresult itself rather than the test
		/// value, so the bindings made during matching survive the check.
		/// </summary>
		public Flowable z178145(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty stream from the preceding match means no bindings exist, so the condition
			// is skipped and failure propagates.
			if ((object) matchresult  == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// Adjoining the frame makes the names bound during matching visible to m78142. The
				// cast assumes any non-empty matchresult is a Frame.
				result = m78142(env.adjoin((Frame) matchresult), globals);
				
				// There are three outcomes. An empty result fails. A single value passes the
				// original frame through unless it is the Globals.FALSE object itself, so any
				// other singleton counts as true. A multi-valued stream is flatmapped through a
				// GenericInternalFunction carrying this object, index 80 and the frame, so each
				// produced value is handled by that entry with matchresult available.
				if ((object) result  == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if ((object) result  != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 80, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Builds the argument list by consing onto Compound.nil. Its two items are the value of
		/// m77906 and the result of calling z177889 on the one-element list holding m67160. It then
		/// applies the function bound to m77880 to that list, passing a null stream argument.
		/// </summary>
		public Flowable m78142(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		
		
		public Flowable z178143(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m77906 to the whole expression without inspecting it, so this pattern never
			// rejects. Callers must use the returned frame, since that is where the binding lives.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, exp));
			return cframe;
		}
		
		public Flowable z178141(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same condition scheme as z178145, but tests m78138 and uses internal function index
			// 79 for multi-valued results.
			if ((object) matchresult  == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = m78138(env.adjoin((Frame) matchresult), globals);
				
				if ((object) result  == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if ((object) result  != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 79, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Calls m77880 on two arguments: the value of z177901, and m77888 applied to (z177889
		/// applied to (m67160), m392). Compared with m78142, the second argument gains the extra
		/// m77888 wrapper with m392.
		/// </summary>
		public Flowable m78138(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		
		
		public Flowable z178139(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z177901 to exp unconditionally; m78138 looks this name up, so the frame it
			// runs against needs a value for it.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, exp));
			return cframe;
		}
		
		/// <summary>
		/// Condition step for z178133, using internal function index 78 when the result has several
		/// values.
		/// </summary>
		public Flowable m78136(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult  == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z178133(env.adjoin((Frame) matchresult), globals);
				
				if ((object) result  == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if ((object) result  != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 78, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Same shape as m78138, with z177895 as the first argument and m71334 in place of m67160
		/// in the innermost list.
		/// </summary>
		public Flowable z178133(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		
		
		public Flowable m78134(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z177895, the name z178133 reads as its first argument.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, exp));
			return cframe;
		}
		
		/// <summary>
		/// Condition step for m78128, using internal function index 77 when the result has several
		/// values.
		/// </summary>
		public Flowable z178131(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult  == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = m78128(env.adjoin((Frame) matchresult), globals);
				
				if ((object) result  == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if ((object) result  != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 77, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// Same shape as m78138, with z177887 as the first argument and m67160 in the innermost
		/// list.
		/// </summary>
		public Flowable m78128(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		
		
		public Flowable z178129(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z177887, the name m78128 reads as its first argument.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, exp));
			return cframe;
		}
		
		/// <summary>
		/// Condition step for z178123, using internal function index 76 when the result has several
		/// values.
		/// </summary>
		public Flowable m78126(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult  == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z178123(env.adjoin((Frame) matchresult), globals);
				
				if ((object) result  == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
					if ((object) result  != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 76, new object[]{matchresult}));
				return result;
			}
		}
		
		/// <summary>
		/// The simplest test here. m77880 gets two arguments: the value of z177879 and the result
		/// of calling z177881 with Compound.nil, that is, with no arguments.
		/// </summary>
		public Flowable z178123(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)=> env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		
		
		public Flowable m78124(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z177879, the name z178123 reads as its first argument.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, exp));
			return cframe;
		}
		
		public Flowable z178121(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression is treated as a mismatch. Any other value is
			// cast to Compound, and its cdr, the arguments after the head, goes to m78120.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null)
				return m78120(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m78120(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two arguments. For example, (m77860 a b) binds m77856 to a and
			// z177857 to b, while one or three arguments yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m78118(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor gate as z178121, but for m77946; the argument list after the head goes
			// to z178117.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)) != null)
				return z178117(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
