/*
 * Matches a list of expressions one element at a time. For each element it binds the element to a
 * pattern variable in a frame, then keeps that frame only if a guard evaluated in the
 * frame-extended environment is neither empty nor FALSE. Each list-step method checks that the
 * list is not nil and binds its car through a binder. It then filters the binding through a tester
 * and flatmaps each surviving frame into a GenericInternalFunction that carries the cdr, env and
 * globals onward. The empty stream stands for failure throughout, and m78108 additionally requires
 * the list to end after its element.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ObjectAA = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_StaticsBase_bSpline: ClosureAtom
	{
		/// <summary>
		/// Same shape as z178093, but it uses binder z178095, tester z178097 and continuation index
		/// 75.
		/// </summary>
		public  Flowable z178117(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// A nil list fails at once, so no binding is attempted.
			if (((object) exp) != ((object) Compound.nil)) 
			 return z178097(z178095(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 75, new object[]{exp.cdr, env, globals}));
			  else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the car to z177887 via m78100 and checks it with m78102; each accepted frame then
		/// goes to function index 74 together with the cdr, so the rest of the list is matched once
		/// per accepted frame.
		/// </summary>
		public  Flowable z178093(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (((object) exp) != ((object) Compound.nil)) 
			 return m78102(m78100(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 74, new object[]{exp.cdr, env, globals}));
			  else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step for the z177895 variable: binder z178105, tester z178107, continuation index 73.
		/// </summary>
		public  Flowable m78098(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (((object) exp) != ((object) Compound.nil)) 
			 return z178107(z178105(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 73, new object[]{exp.cdr, env, globals}));
			  else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Step for the z177901 variable: binder m78110, tester m78112, continuation index 72.
		/// </summary>
		public  Flowable z178103(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (((object) exp) != ((object) Compound.nil)) 
			 return m78112(m78110(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 72, new object[]{exp.cdr, env, globals}));
			  else return KStream.theEmptyStream;
		}
		
		public  Flowable m78108(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Requires exactly one remaining element. For a two-element list the cdr is not nil,
			// so the match fails even if the car would pass the guard.
			if (((object) exp) != ((object) Compound.nil) && ((object) exp.cdr) == ((object) Compound.nil))
			 return m78116(m78114(exp.car, cframe, env, globals), env, globals); else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters the frame from m78114 through guard z178113 and returns the frame itself, not
		/// the guard's value.
		/// </summary>
		public  Flowable m78116(Flowable matchresult, Environment env, Globals globals) 
		{
			// A failed match propagates without evaluating the guard.
			if (((object) matchresult) == ((object) KStream.theEmptyStream))
			 return KStream.theEmptyStream; else
			{
			Flowable result_;
			// The frame is adjoined to env so the guard sees the new binding alongside the
			// enclosing ones; a non-empty match result is cast to Frame.
			result_ = z178113(env.adjoin(((Frame) matchresult)), globals);
			// An empty guard result rejects the match.
			if (((object) result_) == ((object) KStream.theEmptyStream))
			 result_ = KStream.theEmptyStream; else
			 if (result_.isSingletonStream()) 
			  if (((object) result_) != ((object) Globals.FALSE)) result_ = matchresult; 
			  else result_ = KStream.theEmptyStream; 
			  else result_ = result_.flatmap(new GenericInternalFunction(this, 71, new object[]{matchresult}));
			return result_;
			}
		}
		
		/// <summary>
		/// Applies the procedure bound to m77880 to the list (value of m77906, result of z177889
		/// applied to the one-element list holding m67160); each list is built with cross over
		/// consFunc and ends in Compound.nil.
		/// </summary>
		public  Flowable z178113(Environment env, Globals globals) 
		{ return env.lookupVariable(ObjectAA.xxxx.m77880).apply(env.lookupVariable(ObjectAA.xxxx.m77906).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(ObjectAA.xxxx.z177889).apply(((Sexp)ObjectAA.xxxxx.m67160).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals); }
		
		/// <summary>
		/// Never fails on its own; all filtering happens in m78116.
		/// </summary>
		public  Flowable m78114(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The reassigned cframe is whatever addBinding returns, and that frame becomes the
			// match result.
			cframe = cframe.addBinding(new Binding((ObjectAA.xxxx.m77906), (Flowable) exp));
		 return cframe;
		}
		
		/// <summary>
		/// Tester for z177901, matching m78116 except that it uses guard z178109 and continuation
		/// index 70.
		/// </summary>
		public  Flowable m78112(Flowable matchresult, Environment env, Globals globals) 
		{
			if (((object) matchresult) == ((object) KStream.theEmptyStream))
			 return KStream.theEmptyStream; else
			{
			Flowable result_;
			result_ = z178109(env.adjoin(((Frame) matchresult)), globals);
			if (((object) result_) == ((object) KStream.theEmptyStream))
			 result_ = KStream.theEmptyStream; else
			 if (result_.isSingletonStream()) 
			  if (((object) result_) != ((object) Globals.FALSE)) result_ = matchresult; 
			  else result_ = KStream.theEmptyStream; 
			  else result_ = result_.flatmap(new GenericInternalFunction(this, 70, new object[]{matchresult}));
			return result_;
			}
		}
		
		/// <summary>
		/// Calls m77880 with (value of z177901, m77888 applied to the pair made of
		/// z177889-of-m67160 and m392).
		/// </summary>
		public  Flowable z178109(Environment env, Globals globals) 
		{ return env.lookupVariable(ObjectAA.xxxx.m77880).apply(env.lookupVariable(ObjectAA.xxxx.z177901).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(ObjectAA.xxxx.m77888).apply(env.lookupVariable(ObjectAA.xxxx.z177889).apply(((Sexp)ObjectAA.xxxxx.m67160).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp)ObjectAA.xxxxx.m392).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals); }
		
		/// <summary>
		/// Binder for z177901; its frame is filtered by m78112.
		/// </summary>
		public  Flowable m78110(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding(new Binding((ObjectAA.xxxx.z177901), (Flowable) exp));
		 return cframe;
		}
		
		/// <summary>
		/// Tester for z177895, with guard m78104 and continuation index 69.
		/// </summary>
		public  Flowable z178107(Flowable matchresult, Environment env, Globals globals) 
		{
			if (((object) matchresult) == ((object) KStream.theEmptyStream))
			 return KStream.theEmptyStream; else
			{
			Flowable result_;
			result_ = m78104(env.adjoin(((Frame) matchresult)), globals);
			if (((object) result_) == ((object) KStream.theEmptyStream))
			 result_ = KStream.theEmptyStream; else
			 if (result_.isSingletonStream()) 
			  if (((object) result_) != ((object) Globals.FALSE)) result_ = matchresult; 
			  else result_ = KStream.theEmptyStream; 
			  else result_ = result_.flatmap(new GenericInternalFunction(this, 69, new object[]{matchresult}));
			return result_;
			}
		}
		
		/// <summary>
		/// Same construction as z178109, but the inner argument is built from m71278 instead of
		/// m67160 and tested against z177895's value.
		/// </summary>
		public  Flowable m78104(Environment env, Globals globals) 
		{ return env.lookupVariable(ObjectAA.xxxx.m77880).apply(env.lookupVariable(ObjectAA.xxxx.z177895).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(ObjectAA.xxxx.m77888).apply(env.lookupVariable(ObjectAA.xxxx.z177889).apply(((Sexp)ObjectAA.xxxxx.m71278).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp)ObjectAA.xxxxx.m392).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals); }
		
		/// <summary>
		/// Binder for z177895; its frame is filtered by z178107.
		/// </summary>
		public  Flowable z178105(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding(new Binding((ObjectAA.xxxx.z177895), (Flowable) exp));
		 return cframe;
		}
		
		/// <summary>
		/// Tester for z177887, with guard z178099 and continuation index 68.
		/// </summary>
		public  Flowable m78102(Flowable matchresult, Environment env, Globals globals) 
		{
			if (((object) matchresult) == ((object) KStream.theEmptyStream))
			 return KStream.theEmptyStream; else
			{
			Flowable result_;
			result_ = z178099(env.adjoin(((Frame) matchresult)), globals);
			if (((object) result_) == ((object) KStream.theEmptyStream))
			 result_ = KStream.theEmptyStream; else
			 if (result_.isSingletonStream()) 
			  if (((object) result_) != ((object) Globals.FALSE)) result_ = matchresult; 
			  else result_ = KStream.theEmptyStream; 
			  else result_ = result_.flatmap(new GenericInternalFunction(this, 68, new object[]{matchresult}));
			return result_;
			}
		}
		
		/// <summary>
		/// Same construction as z178109, tested against z177887's value.
		/// </summary>
		public  Flowable z178099(Environment env, Globals globals) 
		{ return env.lookupVariable(ObjectAA.xxxx.m77880).apply(env.lookupVariable(ObjectAA.xxxx.z177887).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(ObjectAA.xxxx.m77888).apply(env.lookupVariable(ObjectAA.xxxx.z177889).apply(((Sexp)ObjectAA.xxxxx.m67160).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp)ObjectAA.xxxxx.m392).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals); }
		
		/// <summary>
		/// Binder for z177887; its frame is filtered by m78102.
		/// </summary>
		public  Flowable m78100(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding(new Binding((ObjectAA.xxxx.z177887), (Flowable) exp));
		 return cframe;
		}
		
		/// <summary>
		/// Tester used by z178117, with guard m78094 and continuation index 67; a single non-FALSE
		/// guard value returns the frame unchanged.
		/// </summary>
		public  Flowable z178097(Flowable matchresult, Environment env, Globals globals) 
		{
			if (((object) matchresult) == ((object) KStream.theEmptyStream))
			 return KStream.theEmptyStream; else
			{
			Flowable result_;
			result_ = m78094(env.adjoin(((Frame) matchresult)), globals);
			if (((object) result_) == ((object) KStream.theEmptyStream))
			 result_ = KStream.theEmptyStream; else
			 if (result_.isSingletonStream()) 
			  if (((object) result_) != ((object) Globals.FALSE)) result_ = matchresult; 
			  else result_ = KStream.theEmptyStream; 
			  else result_ = result_.flatmap(new GenericInternalFunction(this, 67, new object[]{matchresult}));
			return result_;
			}
		}
	}
}
