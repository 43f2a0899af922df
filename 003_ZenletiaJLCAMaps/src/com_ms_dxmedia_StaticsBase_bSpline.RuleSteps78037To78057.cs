/*
 * Binds matched expressions to variables and filters the resulting frames with conditions, for a
 * pattern-matching rule evaluator built on Kablok streams. Each binder method extends a frame with
 * one binding and returns that frame as a Flowable. Each filter method adjoins such a frame to the
 * environment and evaluates a condition method. The filter keeps the frame if the condition yields
 * a single non-FALSE value, and drops it on FALSE or an empty stream. A multi-valued condition is
 * deferred per element through flatmap. Each condition method reads the variable its paired binder
 * sets and passes it, with derived constants, to the function bound to m77880.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		/// <summary>
		/// Condition over the m77906 binding that z178057 makes: calls the function found under
		/// m77880 with two arguments, the value of m77906 and the result of applying z177889 to a
		/// one-element list holding the constant m67160.
		/// </summary>
		public Flowable m78056(Environment env, Globals globals)
		{
			// Each cross with Compound.consFunc ending in Compound.nil wraps a value into a list.
			// The outer cross prepends the m77906 value, giving a two-element argument list. Every
			// apply here passes null as its second argument.
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross((InternalFunction) Compound.consFunc, 
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
										((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(
												(InternalFunction) Compound.consFunc, 
												(Flowable) Compound.nil), (Flowable) null, globals).cross(
														(InternalFunction) Compound.consFunc, 
														(Flowable) Compound.nil)), 
					(Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Binder for m77906: the frame it returns is what a filter later receives as matchresult.
		/// </summary>
		public Flowable z178057(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
													new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, exp) );
			// The frame travels as a Flowable through the stream machinery; filters cast it back
			// to Frame before adjoining it.
			return (Flowable) cframe;
		}
		
		
		/// <summary>
		/// Filter for frames carrying z177901, judged by m78052; its result is either the input
		/// frame, the empty stream, or a lazily flat-mapped stream.
		/// </summary>
		public Flowable z178055(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			
			// An empty input means an earlier match already failed, so the condition is not
			// evaluated at all.
			if ( matchresult == KStream.theEmptyStream)
				return result = KStream.theEmptyStream;
			
			// Adjoining the frame makes its bindings visible to the lookups inside m78052. Any
			// non-empty matchresult must therefore be a Frame, or the cast throws.
			result = this.m78052(env.adjoin((Frame)matchresult), globals);
			
			// The condition's own value is never returned. A single TRUE-like value yields the
			// original matchresult, a single Globals.FALSE yields the empty stream, and an empty
			// result stays empty.
			if ( result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if ( result.isSingletonStream())
				if ( result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
			{
				// For a stream of several values, flatmap defers each element to this object's
				// dispatch under code 51, with matchresult captured so the frame can still be
				// returned per element.
				result = result.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 51, new object[]{ matchresult}));
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Condition over z177901: calls the m77880 function with the value of z177901 and with
		/// m77888 applied to the pair made of z177889(m67160) and the constant m392.
		/// </summary>
		public Flowable m78052(Environment env, Globals globals)
		{
			// Trace of the innermost list: m67160 becomes (m67160); its z177889 result is consed
			// onto (m392), giving a two-element list for m77888. That result is wrapped singly and
			// prefixed with z177901's value.
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross((InternalFunction) Compound.consFunc, 
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
												((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(
														(InternalFunction) Compound.consFunc, 
														(Flowable) Compound.nil), (Flowable) null, globals).cross(
																(InternalFunction) Compound.consFunc, 
																((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(
																		(InternalFunction) Compound.consFunc, 
																		(Flowable) Compound.nil)), 
										(Flowable) null, globals).cross((InternalFunction) Compound.consFunc, 
																					(Flowable) Compound.nil)), 
					(Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Binder for z177901, the variable m78052 reads.
		/// </summary>
		public Flowable z178053(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
													new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, exp) );
			return (Flowable) cframe;
		}
		
		
		/// <summary>
		/// Same decision rules as z178055, but judged by z178047 and deferred under dispatch code
		/// 50.
		/// </summary>
		public Flowable m78050(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			
			// Failed upstream match short-circuits to empty.
			if ( matchresult == KStream.theEmptyStream)
				return result = KStream.theEmptyStream;
			
			// The adjoined frame supplies z177895 to z178047.
			result = this.z178047(env.adjoin((Frame)matchresult), globals);
			
			// Single non-FALSE keeps matchresult; single FALSE or empty drops it.
			if ( result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if ( result.isSingletonStream())
				if ( result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
			{
				// Dispatch code 50 with matchresult captured handles multi-valued conditions
				// element by element.
				result = result.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 50, new object[]{ matchresult}));
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Same shape as m78052, but reads z177895 and uses the constant m71362 where m78052 uses
		/// m67160.
		/// </summary>
		public Flowable z178047(Environment env, Globals globals)
		{
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross((InternalFunction) Compound.consFunc, 
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
												((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71362).cross(
														(InternalFunction) Compound.consFunc, 
														(Flowable) Compound.nil), (Flowable) null, globals).cross(
																(InternalFunction) Compound.consFunc, 
																((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(
																		(InternalFunction) Compound.consFunc, 
																		(Flowable) Compound.nil)), 
										(Flowable) null, globals).cross((InternalFunction) Compound.consFunc, 
																					(Flowable) Compound.nil)), 
					(Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Binder for z177895, read by z178047.
		/// </summary>
		public Flowable m78048(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
													new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, exp) );
			return (Flowable) cframe;
		}
		
		
		/// <summary>
		/// Filter judged by m78042, deferring multi-valued results under dispatch code 49.
		/// </summary>
		public Flowable z178045(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			
			// Empty input stays empty without evaluating m78042.
			if ( matchresult == KStream.theEmptyStream)
				return result = KStream.theEmptyStream;
			
			// Adjoined frame supplies z177887 to m78042.
			result = this.m78042(env.adjoin((Frame)matchresult), globals);
			
			if ( result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if ( result.isSingletonStream())
				if ( result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
			{
				// Code 49 carries matchresult into the deferred per-element decision.
				result = result.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 49, new object[]{ matchresult}));
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Identical in structure and constants to m78052; only the first argument comes from
		/// z177887 instead.
		/// </summary>
		public Flowable m78042(Environment env, Globals globals)
		{
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross((InternalFunction) Compound.consFunc, 
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(
												((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(
														(InternalFunction) Compound.consFunc, 
														(Flowable) Compound.nil), (Flowable) null, globals).cross(
																(InternalFunction) Compound.consFunc, 
																((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(
																		(InternalFunction) Compound.consFunc, 
																		(Flowable) Compound.nil)), 
										(Flowable) null, globals).cross((InternalFunction) Compound.consFunc, 
																					(Flowable) Compound.nil)), 
					(Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Binder for z177887, read by m78042.
		/// </summary>
		public Flowable z178043(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
													new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, exp) );
			return (Flowable) cframe;
		}
		
		
		/// <summary>
		/// Filter judged by z178037, deferring multi-valued results under dispatch code 48.
		/// </summary>
		public Flowable m78040(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			
			if ( matchresult == KStream.theEmptyStream)
				return result = KStream.theEmptyStream;
			
			// Adjoined frame supplies z177879 to z178037.
			result = this.z178037(env.adjoin((Frame)matchresult), globals);
			
			if ( result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if ( result.isSingletonStream())
				if ( result != Globals.FALSE)
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			else
			{
				// Code 48 with matchresult captured, as in the other filters.
				result = result.flatmap( new GenericInternalFunction( (DelayedCallInterface) this, 48, new object[]{ matchresult}));
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Condition over z177879: its second argument comes from calling z177881 with an empty
		/// argument list (Compound.nil), not from any constant.
		/// </summary>
		public Flowable z178037(Environment env, Globals globals)
		{
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross((InternalFunction) Compound.consFunc, 
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply(
										(Compound) Compound.nil, (Flowable) null, globals).cross(
												(InternalFunction) Compound.consFunc, 
												(Flowable) Compound.nil)), 
					(Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Binder for z177879, read by z178037.
		/// </summary>
		public Flowable m78038(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
													new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, exp) );
			return (Flowable) cframe;
		}
	}
}
