/*
 * Implements rule steps that pattern-match s-expressions, built from pieces chained together.
 * Binder methods bind one variable to the matched expression in a frame and return that frame as a
 * one-result stream. Guard methods call the function bound to z164689 in an environment adjoined
 * with that frame. Filter methods run a guard on a match result and keep, drop or expand the match
 * depending on the guard's answer. Functor-check methods accept only compounds with a given
 * functor and pass their argument lists to list matchers. Those matchers match the head element
 * and defer the tail through flatmap with a numbered GenericInternalFunction on this object. A
 * failed match is the empty stream, and it is passed straight through.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Stream function for lambda (com-ms-dll-DllLib-copy) 
	/// </summary>
	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
		/// <summary>
		/// Guard that calls the function bound to z164689 with a two-element list: the value bound
		/// to m64708, and the result of calling z164697 with no arguments. Cross with consFunc
		/// builds each cons cell, and the list ends in nil.
		/// </summary>
		public Flowable m64986(Environment env,Globals globals )=>
		env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64708).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))
		,null,globals);
		
		/// <summary>
		/// Binds m64708 to the whole expression, so this step does not fail on its own input and
		/// yields the extended frame as its result; the guard m64986 reads this variable.
		/// </summary>
		public Flowable z164987(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m64708, (Flowable)exp));return cframe;
		}
		
		/// <summary>
		/// Filter whose frame in matchresult is adjoined to env, so that the guard m64982 can see
		/// its bindings.
		/// </summary>
		public Flowable z164985(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else {
				Flowable k164984= null;
				k164984=this.m64982(env.adjoin((Frame)matchresult),(globals));
				// There are three outcomes. An empty guard result drops the match. A single result
				// keeps the original frame unless it is Globals.FALSE. A result with several
				// elements is flatmapped with deferred call 92, which carries the frame. The
				// nested ifs work because the first else pairs with the inner FALSE test.
				if(k164984 == KStream.theEmptyStream  )k164984=KStream.theEmptyStream;
				else if ( k164984.isSingletonStream() )  if(k164984 != Globals.FALSE) k164984=matchresult;
				else k164984 = KStream.theEmptyStream;
				else k164984=k164984.flatmap(new GenericInternalFunction(this,92,new object[]{matchresult}));
				return k164984;
			}
		}
		
		/// <summary>
		/// Has the same shape as m64986 but passes the value bound to z164703 as the first
		/// argument.
		/// </summary>
		public Flowable m64982(Environment env,Globals globals )=>
		env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164703).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))
		,null,globals);
		
		/// <summary>
		/// Binds z164703, the variable that m64982 reads.
		/// </summary>
		public Flowable z164983(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z164703, (Flowable)exp));return cframe;
		}
		
		/// <summary>
		/// Runs guard z164977 and applies the same keep, drop or expand rule as z164985, with 91 as
		/// the deferred call number.
		/// </summary>
		public Flowable m64980(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else {
				Flowable k164979= null;
				k164979=this.z164977(env.adjoin((Frame)matchresult),(globals));
				if(k164979 == KStream.theEmptyStream  )k164979=KStream.theEmptyStream;
				else if ( k164979.isSingletonStream() )  if(k164979 != Globals.FALSE) k164979=matchresult;
				else k164979 = KStream.theEmptyStream;
				else k164979=k164979.flatmap(new GenericInternalFunction(this,91,new object[]{matchresult}));
				return k164979;
			}
		}
		
		/// <summary>
		/// Guard on the value bound to m64558, which m64978 binds.
		/// </summary>
		public Flowable z164977(Environment env,Globals globals )=>
		env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64558).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))
		,null,globals);
		
		public Flowable m64978(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m64558, (Flowable)exp));return cframe;
		}
		
		/// <summary>
		/// Filter for guard m64972; in the case with several results it passes this, cast to
		/// DelayedCallInterface, with number 90.
		/// </summary>
		public Flowable z164975(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else {
				Flowable k164970= null;
				k164970=m64972(env.adjoin((Frame)matchresult),(globals));
				if(k164970 == KStream.theEmptyStream  )k164970=KStream.theEmptyStream;
				else if ( k164970.isSingletonStream() )  if(k164970 != Globals.FALSE) k164970=matchresult;
				else k164970 = KStream.theEmptyStream;
				else k164970=k164970.flatmap(new GenericInternalFunction((DelayedCallInterface)this,90,new object[]{matchresult}));
				return k164970;
			}
		}
		
		/// <summary>
		/// Builds the argument list (value of z164557, result of the z164690 function applied to
		/// (result of z164971, m392)) and passes it to the z164689 function. The inner applications
		/// are evaluated while the list is built, before z164689 is applied.
		/// </summary>
		public Flowable m64972(Environment env,Globals globals )=>
		env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.z164557).cross(Compound.consFunc,env.lookupVariable(xxxx.m64690).apply(env.lookupVariable(xxxx.z164971).apply(Compound.nil,null,globals).cross(Compound.consFunc,((Sexp)xxxxx.m392).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
		/// <summary>
		/// Binds z164557, which m64972 reads.
		/// </summary>
		public Flowable z164973(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z164557, (Flowable)exp));return cframe;
		}
		
		public Flowable z164969(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp fits functor m64576; on success
			// only the argument list, the cdr, goes on to m64968.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m64576)) != null) return m64968(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		public Flowable m64968(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts exactly two arguments. For example, (a b) binds z164573 to a and m64556 to
			// b, while (a) or (a b c) fails with the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z164573, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m64556, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable m64966(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Same functor check, using z164583, and the arguments are passed to z164965.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z164583)) != null) return z164965(((Compound)(object)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		public Flowable z164965(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// An empty argument list fails. Otherwise the head is matched by m64948 and filtered
			// by m64950. Each resulting frame is fed to deferred call 89 together with the tail,
			// env and globals, so the rest of the list is matched later for each frame that
			// survives.
			if ((object)exp != (object)Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = m64950(m64948(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy c = this;
				int d = 89;
				object[] a = new object[3];
				a[0] = exp.cdr;
				a[1] = env;
				a[2] = globals;
				return b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d, a));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable m64946(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Uses the same head-then-tail scheme as z164965, with z164953 and z164955 for the
			// head and deferred call 88 for the tail.
			if ((object)exp != (object)Compound.nil) {
				Flowable b = z164955(z164953(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy c = this;
				int d = 88;
				object[] a = new object[3];
				a[0] = exp.cdr;
				a[1] = env;
				a[2] = globals;
				return b.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)c, d, a));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable z164951(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Uses the same scheme with m64958 and the filter m64960 for the head, and the tail
			// goes to deferred call 87.
			if ((object)exp != (object)Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = m64960(m64958(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy c = this;
				int d = 87;
				object[] a = new object[3];
				a[0] = exp.cdr;
				a[1] = env;
				a[2] = globals;
				return b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d, a));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable m64956(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Matches only a one-element list: (x) binds m64708 to x and checks it with guard
			// z164961, while () and (x y) both fail.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return m64964(m64962(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filter for guard z164961, using the same rule as the other filters with 86 as the
		/// deferred call number.
		/// </summary>
		public Flowable m64964(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else {
				Flowable k164959= null;
				k164959=this.z164961(env.adjoin((Frame)matchresult),(globals));
				if(k164959 == KStream.theEmptyStream  )k164959=KStream.theEmptyStream;
				else if ( k164959.isSingletonStream() )  if(k164959 != Globals.FALSE) k164959=matchresult;
				else k164959 = KStream.theEmptyStream;
				else k164959=k164959.flatmap(new GenericInternalFunction(this,86,new object[]{matchresult}));
				return k164959;
			}
		}
		
		/// <summary>
		/// Builds the same call as m64986, z164689 applied to the value of m64708 and the result of
		/// z164697.
		/// </summary>
		public Flowable z164961(Environment env,Globals globals )=>
		env.lookupVariable(xxxx.z164689).apply(env.lookupVariable(xxxx.m64708).cross(Compound.consFunc,env.lookupVariable(xxxx.z164697).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		
		/// <summary>
		/// Binds m64708 for the guard z164961.
		/// </summary>
		public Flowable m64962(Sexp exp,Frame cframe,Environment env,Globals globals)
		{cframe = cframe.addBinding(new Binding(xxxx.m64708, (Flowable)exp));return cframe;}
		
		/// <summary>
		/// Filter for guard z164957 with deferred call 85; z164951 uses it to check the head of its
		/// list.
		/// </summary>
		public Flowable m64960(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream ) return KStream.theEmptyStream;
			else {
				Flowable k164954= null;
				k164954=this.z164957(env.adjoin((Frame)matchresult),(globals));
				if(k164954 == KStream.theEmptyStream  )k164954=KStream.theEmptyStream;
				else if ( k164954.isSingletonStream() )  if(k164954 != Globals.FALSE) k164954=matchresult;
				else k164954 = KStream.theEmptyStream;
				else k164954=k164954.flatmap(new GenericInternalFunction(this,85,new object[]{matchresult}));
				return k164954;
			}
		}
	}
}
