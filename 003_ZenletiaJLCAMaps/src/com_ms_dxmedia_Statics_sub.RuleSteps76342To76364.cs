/*
 * Matches s-expression arguments against rule steps and returns the solutions as Flowable streams.
 * A functor check strips an expression's head. Binder methods then add each argument to the frame
 * under z167125 or m67124, and guard methods evaluate a test call in env extended by that frame. A
 * guard keeps the frame when the test gives a single non-FALSE result and drops it when the test
 * gives the empty stream or FALSE. With several results, it hands each one to a numbered
 * continuation of this class. A binding must be in place before the call that reads it back
 * through lookupVariable.
 */
using com_ms_dxmedia_c_dispose = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


    public partial class com_ms_dxmedia_Statics_sub : ClosureAtom
    {
		/// <summary>
		/// Builds the list (value of z167125, result of z166745 applied to (m71278)) and applies
		/// the function bound to m66744 to it. Here a.cross(consFunc, b.cross(consFunc, nil))
		/// conses up the two-element list (a b).
		/// </summary>
		public Flowable z176363(Environment env,Globals globals)
			=> env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166745).apply((com_ms_dxmedia_c_dispose.xxxxx.m71278).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		public Flowable m76364(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// addBinding returns the extended frame, and that frame serves as the single-solution
			// match result that guards later cast back to Frame.
			cframe = cframe.addBinding( new Binding(com_ms_dxmedia_c_dispose.xxxx.z167125, exp) );
			return cframe ;
		}
		public Flowable m76362(Flowable matchresult,Environment env,Globals globals)
		{
			// An empty match has no frame to test, so it short-circuits to the empty stream.
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// Adjoining the matched frame onto env puts its bindings in scope for the test's
				// lookups.
				result = z176359(env.adjoin((Frame)matchresult),globals);
				// There are three outcomes: no solutions drops the match, a single result keeps
				// the frame unless it is FALSE, and a multi-solution result is flat-mapped through
				// continuation 18 with the frame attached.
				if(result == KStream.theEmptyStream) result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
				else result = result.flatmap(
					new GenericInternalFunction(this,18,matchresult));
				return result;
			}
		}
		/// <summary>
		/// Builds the same shape of call as z176363, but reads m67124 instead of z167125 and passes
		/// the constant m71306.
		/// </summary>
		public Flowable z176359(Environment env,Globals globals)
			=> env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166745).apply((com_ms_dxmedia_c_dispose.xxxxx.m71306).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		public Flowable m76360(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the argument under m67124 rather than z167125.
			cframe = cframe.addBinding( new Binding(com_ms_dxmedia_c_dispose.xxxx.m67124, exp) );
			return cframe ;
		}
		public Flowable m76356(Environment env,Globals globals)
		{
			// Forcing every solution makes these two calls run to completion before the returned
			// expression is evaluated. Their result streams are discarded.
			env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66816).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		
			env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z171483).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		
			// Applies m66766 to a two-element list. The first element starts from z166821 called
			// with no arguments and wrapped by m66732, then threads through z166731 three times,
			// paired in turn with m66822, z166823 and z176357. The second element is m66768
			// applied to z166795 of m67124's value and z166795 of z167125's value.
			return env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66766).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66732).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(com_ms_dxmedia_c_dispose.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(com_ms_dxmedia_c_dispose.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(com_ms_dxmedia_c_dispose.xxxxx.z176357).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66768).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z176355(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null result is treated as a Compound whose cdr holds the arguments. A null
			// result means the functor did not match, giving no solutions.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,com_ms_dxmedia_c_dispose.xxxx.m66754)) != null)
				return m76354(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable m76354(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The first argument is matched by m76344, and each resulting frame goes, with the
			// remaining arguments, to continuation 17.
			if(exp != Compound.nil) return
				m76344(exp.car,cframe,env,globals).flatmap(
				new GenericInternalFunction(this,17,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		public Flowable m76342(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the first element, guards it with z176349, and passes each surviving frame
			// plus the rest of the list to continuation 16.
			if(exp != Compound.nil) return
				z176349(z176347(exp.car,cframe,env,globals),env,globals).flatmap(
				new GenericInternalFunction(this,16,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}
		public Flowable z176345(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Matches only a one-element list. For example, (x) binds x, while nil or (x y) yields
			// the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z176353(z176351(exp.car,cframe,env,globals),env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z176353(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The test is m76350, and multiple results continue through continuation 15.
				result = m76350(env.adjoin((Frame)matchresult),globals);
				if(result == KStream.theEmptyStream) result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
				else result = result.flatmap(
					new GenericInternalFunction(this,15,matchresult));
				return result;
			}
		}
		/// <summary>
		/// Builds the same expression as z176363, so this guard's test matches the one built there.
		/// </summary>
		public Flowable m76350(Environment env,Globals globals)
			=> env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166745).apply((com_ms_dxmedia_c_dispose.xxxxx.m71278).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		public Flowable z176351(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding( new Binding(com_ms_dxmedia_c_dispose.xxxx.z167125, exp) );
			return cframe ;
		}
		public Flowable z176349(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// This guard tests with m76346, which reads m67124, and multiple results go to
				// continuation 14.
				result = m76346(env.adjoin((Frame)matchresult),globals);
				if(result == KStream.theEmptyStream) result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
				else result = result.flatmap(
					new GenericInternalFunction(this,14,matchresult));
				return result;
			}
		}
		/// <summary>
		/// Builds the same expression as z176359.
		/// </summary>
		public Flowable m76346(Environment env,Globals globals)
			=> env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(com_ms_dxmedia_c_dispose.xxxx.z166745).apply((com_ms_dxmedia_c_dispose.xxxxx.m71306).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}
}
