/*
 * Matching and guard steps for a rule-based map, written as stream functions in which failure is
 * the empty stream and success is a frame of variable bindings. The list matchers m64726 and
 * m64702 accept only one-element lists. They bind that element into the caller's frame through a
 * binder such as m64732, then hand the frame to a guard step such as m64734. Each guard step
 * evaluates an expression in the environment extended by that frame, then keeps or drops the frame
 * according to the outcome; multi-valued outcomes are deferred to a numbered
 * GenericInternalFunction continuation on this object. m64714 and the walkers z164713, z164685,
 * m64688 and m64696 process argument lists head first, chaining the rest of the list through
 * continuations numbered 4 to 7.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using System;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// MAP: Map for DllLib package, copy
    /// </summary>
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a list of exactly one element: a nil list, or one with a second
		/// element, yields the empty stream, so (a) is matched but () and (a b) are not.
		/// </summary>
		public  Flowable m64726(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
				return m64734(m64732(exp.car, cframe, env, globals), env, globals );
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the frame from m64732 into zero or one frames by the guard z164731. Adjoining the
		/// frame makes its binding of m64708 visible to the lookups inside the guard. The empty
		/// stream passes through unchanged, so a failed earlier step never runs the guard.
		/// </summary>
		public  Flowable m64734(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
						result = z164731(env.adjoin( ((Frame) matchresult) ), globals );

						// A singleton other than Globals.FALSE keeps the original frame, not the
						// guard's value, while Globals.FALSE or an empty result drops the frame. A
						// result with several values is handed to continuation 11 together with
						// the frame, so each value is judged there.
						if (result == KStream.theEmptyStream)
							result = KStream.theEmptyStream;
						else if (result.isSingletonStream())
							if (result != Globals.FALSE)
								result = matchresult;
							else
								result = KStream.theEmptyStream;
						else
							result = result.flatmap( new GenericInternalFunction( this, 11, new Object[]{ matchresult }) );				
					return result;
				
			}
		}

		public Flowable z164731 ( Environment env, Globals globals )
		{
            // Looks up z164689 and applies it to a two-element list: the value bound to m64708,
            // and the result of calling z164697 with no arguments. Each cross with
            // Compound.consFunc conses one element onto the list built so far, which ends in
            // Compound.nil.
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708 ).cross( Compound.consFunc , env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil) ), null, globals );;
        }
        public  Flowable m64732(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The element is cast to Flowable and bound as m64708, and the frame returned by
			// addBinding itself serves as the match result.
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708 , (Flowable) exp ));
			return cframe ;
		}
		/// <summary>
		/// Same guard step as m64734, but over z164727, which reads the binding of z164703 made by
		/// m64728, and with continuation 10 for multi-valued outcomes.
		/// </summary>
		public  Flowable m64730(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
						result = z164727(env.adjoin( ((Frame) matchresult) ), globals );

						if (result == KStream.theEmptyStream)
							result = KStream.theEmptyStream;
						else if (result.isSingletonStream())
							if (result != Globals.FALSE)
								result = matchresult;
							else
								result = KStream.theEmptyStream;
						else
							result = result.flatmap( new GenericInternalFunction( this, 10, new Object[]{ matchresult }) );				
					return result;
				
			}
		}

		public Flowable z164727 ( Environment env, Globals globals )
		{
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703 ).cross( Compound.consFunc , env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil) ), null, globals );;
        }
        /// <summary>
        /// Binds the element as z164703 for use by the guard z164727.
        /// </summary>
        public  Flowable m64728(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703 , (Flowable) exp ));
			return cframe ;
		}
		/// <summary>
		/// Guard step over m64722, which tests the binding of m64558 set by z164723; multi-valued
		/// outcomes go to continuation 9.
		/// </summary>
		public  Flowable z164725(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
						result = m64722(env.adjoin( ((Frame) matchresult) ), globals );

						if (result == KStream.theEmptyStream)
							result = KStream.theEmptyStream;
						else if (result.isSingletonStream())
							if (result != Globals.FALSE)
								result = matchresult;
							else
								result = KStream.theEmptyStream;
						else
							result = result.flatmap( new GenericInternalFunction( this, 9, new Object[]{ matchresult }) );				
					return result;
				
			}
		}

		public Flowable m64722 ( Environment env, Globals globals )
		{
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558 ).cross( Compound.consFunc , env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil) ), null, globals );;
        }
        public  Flowable z164723(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558 , (Flowable) exp ));
			return cframe ;
		}
		/// <summary>
		/// Guard step over z164717, which tests the binding of z164557 set by m64718; multi-valued
		/// outcomes go to continuation 8.
		/// </summary>
		public  Flowable m64720(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
						result = z164717(env.adjoin( ((Frame) matchresult) ), globals );

						if (result == KStream.theEmptyStream)
							result = KStream.theEmptyStream;
						else if (result.isSingletonStream())
							if (result != Globals.FALSE)
								result = matchresult;
							else
								result = KStream.theEmptyStream;
						else
							result = result.flatmap( new GenericInternalFunction( this, 8, new Object[]{ matchresult }) );				
					return result;
				
			}
		}

		public Flowable z164717 ( Environment env, Globals globals )
		{
            // Unlike the other guards, the second argument passed to z164689 is itself computed:
            // m64690 is applied to the list of z164691's result and the constant m392. The whole
            // call therefore has the shape z164689(z164557, m64690(z164691(), m392)).
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557 ).cross( Compound.consFunc , env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164691 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross( Compound.consFunc, Compound.nil) ), null, globals ).cross( Compound.consFunc, Compound.nil) ), null, globals );;
        }
        public  Flowable m64718(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557 , (Flowable) exp ));
			return cframe ;
		}
		/// <summary>
		/// Checks exp against the functor z164561 with WfeHelper.wfeFunctorCheckExpression. A null
		/// result means no match and gives the empty stream; otherwise the arguments after the
		/// functor, the cdr, go to z164713.
		/// </summary>
		public  Flowable m64714(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp vSexp = null;
            if ((vSexp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561 )) != null)
				return z164713(((Compound) vSexp).cdr, cframe, env, globals )  ;
			else
				return KStream.theEmptyStream ;
		}
		/// <summary>
		/// Matches the first argument with z164687. For every frame that match yields, continuation
		/// 7 handles the remaining arguments with the same environment and globals. An empty
		/// argument list fails at once.
		/// </summary>
		public Flowable z164713 ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if (exp != Compound.nil)
				return ( z164687 (exp.car, cframe, env, globals) ).flatmap( new GenericInternalFunction( this, 7, new Object[]{ ( exp.cdr), env, globals} ));
			else
				return KStream.theEmptyStream ;
		}
		/// <summary>
		/// Feeds the frame produced by z164693 for the head into z164695, then passes each
		/// surviving frame, with the rest of the list, to continuation 6; an empty list gives the
		/// empty stream.
		/// </summary>
		public Flowable z164685 ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if (exp != Compound.nil)
				return ( z164695 ( z164693 (exp.car, cframe, env, globals) , env, globals) ).flatmap( new GenericInternalFunction( this, 6, new Object[]{ ( exp.cdr), env, globals} ));
			else
				return KStream.theEmptyStream ;
		}
		/// <summary>
		/// Same head-then-rest walk as z164685, using z164699 and z164701 for the head and
		/// continuation 5 for the rest.
		/// </summary>
		public  Flowable m64688(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ( z164701 ( z164699 (exp.car, cframe, env, globals) , env, globals) ).flatmap( new GenericInternalFunction( this, 5, new Object[]{ ( exp.cdr), env, globals} ));
			else
				return KStream.theEmptyStream ;
		}
		/// <summary>
		/// Same walk again, with z164705 and z164707 for the head and continuation 4 for the rest.
		/// </summary>
		public  Flowable m64696(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ( z164707 ( z164705 (exp.car, cframe, env, globals) , env, globals) ).flatmap( new GenericInternalFunction( this, 4, new Object[]{ ( exp.cdr), env, globals} ));
			else
				return KStream.theEmptyStream ;
		}
		/// <summary>
		/// One-element list matcher like m64726, but it binds through m64710 and guards through
		/// m64712, so the multi-valued case goes to continuation 3 instead of 11.
		/// </summary>
		public  Flowable m64702(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
				return m64712(m64710(exp.car, cframe, env, globals), env, globals );
			else
				return KStream.theEmptyStream;
		}
		public  Flowable m64712(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				
						result = z164709(env.adjoin( ((Frame) matchresult) ), globals );

						if (result == KStream.theEmptyStream)
							result = KStream.theEmptyStream;
						else if (result.isSingletonStream())
							if (result != Globals.FALSE)
								result = matchresult;
							else
								result = KStream.theEmptyStream;
						else
							result = result.flatmap( new GenericInternalFunction( this, 3, new Object[]{ matchresult }) );				
					return result;
				
			}
		}

		public Flowable z164709 ( Environment env, Globals globals )
		{
            // Builds the same call as z164731: z164689 applied to the binding of m64708 and to the
            // result of z164697.
            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708 ).cross( Compound.consFunc , env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil) ), null, globals );;
        }
        public  Flowable m64710(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same binding as m64732; the frame it returns is the match result checked by m64712.
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708 , (Flowable) exp ));
			return cframe ;
		}
	}
}
