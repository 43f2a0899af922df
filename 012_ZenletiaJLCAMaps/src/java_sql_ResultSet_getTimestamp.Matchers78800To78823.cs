/*
 * Matches S-expressions against patterns, records the parts they bind in a Frame, and carries
 * every outcome as a Flowable stream in which KStream.theEmptyStream means no match. Functor
 * checkers test an expression's head with WfeHelper.wfeFunctorCheckExpression and pass its
 * argument list on. Argument matchers test the list's length and bind elements under symbols read
 * from xxxx with addBinding. Guards then evaluate a test in env.adjoin of the match frame and
 * keep, drop or fan out that frame. Longer argument lists are walked by flatmapping the first
 * element's frames into GenericInternalFunction with an index, the remaining arguments, env and
 * globals.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Call = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Closure = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

namespace Zenletia.JLCA.Maps {
    public partial class java_sql_ResultSet_getTimestamp : ClosureAtom {
		/// <summary>
		/// Guard for a frame that binds z177555: it runs test m78820 in that frame's environment
		/// and filters the frame by the result.
		/// </summary>
		public Flowable  z178823(Flowable   matchresult, Environment  env, Globals globals)
		{
				// An empty match has no frame to adjoin, so it is passed through before the cast
				// to Frame.
				if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				Flowable    if_198297 = null;
				// env.adjoin brings the frame's bindings into scope, so the lookup of z177555
				// inside m78820 sees the matched value.
				if_198297 =( m78820(env.adjoin((Frame)matchresult), globals));
				// An empty test result fails the match, and a single Globals.FALSE drops the
				// frame. Any other single value returns matchresult unchanged. Only a result of
				// several values is flatmapped through GenericInternalFunction with index 16 and
				// the frame.
				if(if_198297 ==KStream.theEmptyStream)							 if_198297 = KStream.theEmptyStream;
				else if(if_198297.isSingletonStream())							 if(if_198297 !=Globals.FALSE)						   if_198297 = matchresult;
				else															   if_198297 = KStream.theEmptyStream;
				else															 if_198297 = if_198297.flatmap(new GenericInternalFunction(this, 16, new System.Object[]{matchresult}));
				return if_198297;
		}

		
		/// <summary>
		/// Looks up closure z177587 and applies it, with a null frame, to an argument list built
		/// with Compound.consFunc from the value of z177555 and the result of calling closure
		/// m77604 with an empty argument list.
		/// </summary>
		public Flowable  m78820(Environment env, Globals globals)
			{ return ((Flowable)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555)).cross(Compound.consFunc,((Call)((Call)((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604)).apply((Compound)Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))), (Flowable)(null), globals)); }
		
		
		/// <summary>
		/// Binds the whole expression to z177555 without inspecting it, so this step matches any
		/// expression; the frame returned by addBinding is the match.
		/// </summary>
		public Flowable  z178821(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
return cframe;
		}
		
		/// <summary>
		/// Only expressions whose functor passes the check against z177419 go on, and their
		/// argument list (the cdr after the head) is handed to m78818; anything else yields the
		/// empty stream.
		/// </summary>
		public Flowable  z178819(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if(null !=(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)))
		return m78818(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Matches the first argument with z178813, then flatmaps each resulting frame into
		/// GenericInternalFunction index 15 with the remaining arguments, env and globals, so later
		/// arguments are matched once per frame. An empty argument list fails instead of matching
		/// trivially.
		/// </summary>
		public Flowable  m78818(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
		return z178813(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new System.Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a list of exactly one element, e.g. (a) but not () or (a b). The element a is
		/// bound to z177555 by z178815, and the frame is then checked by guard z178817.
		/// </summary>
		public Flowable  z178811(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
		return z178817(z178815(exp.car,cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same keep, drop or fan-out rules as z178823, with test m78814 and
		/// continuation index 14.
		/// </summary>
		public Flowable  z178817(Flowable   matchresult, Environment  env, Globals globals)
		{
				if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				Flowable    if_198299 = null;
				if_198299 =( m78814(env.adjoin((Frame)matchresult), globals));
				if(if_198299 ==KStream.theEmptyStream)							 if_198299 = KStream.theEmptyStream;
				else if(if_198299.isSingletonStream())							 if(if_198299 !=Globals.FALSE)						   if_198299 = matchresult;
				else															   if_198299 = KStream.theEmptyStream;
				else															 if_198299 = if_198299.flatmap(new GenericInternalFunction(this, 14, new System.Object[]{matchresult}));
				return if_198299;
		}
		
		/// <summary>
		/// Runs the same test as m78820: z177587 applied to the value of z177555 and the result of
		/// calling m77604 with no arguments.
		/// </summary>
		public Flowable  m78814(Environment env, Globals globals)
			{ return ((Flowable)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555)).cross(Compound.consFunc,((Call)((Call)((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604)).apply((Compound)Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))), (Flowable)(null), globals)); }
		
		
		/// <summary>
		/// Binds the expression to z177555 unconditionally; z178811 feeds this frame to guard
		/// z178817.
		/// </summary>
		public Flowable  z178815(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
return cframe;
		}
		
		/// <summary>
		/// Checks the functor against m77416 and sends the arguments after the head to m78812.
		/// </summary>
		public Flowable  z178813(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if(null !=(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)))
		return m78812(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// For arguments (p q), p is bound to m77412 and q to z177413, in that order, and the
		/// extended frame is the match. Any other count, such as one or three arguments, gives the
		/// empty stream.
		/// </summary>
		public Flowable  m78812(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
		{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
		exp=exp.cdr;
return cframe;
		}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the functor against z177423 and sends the arguments to z178809.
		/// </summary>
		public Flowable  m78810(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if(null !=(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)))
		return z178809(((Compound)exp).cdr,cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Binds the first argument to z177679 through m78802 and filters it with guard m78804.
		/// Surviving frames are flatmapped into GenericInternalFunction index 13 with the remaining
		/// arguments. An empty list fails.
		/// </summary>
		public Flowable  z178809(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
		return m78804(m78802(exp.car,cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new System.Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one element, binds it to m77694 through m78806, and filters it with
		/// guard m78808.
		/// </summary>
		public Flowable  m78800(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
		return m78808(m78806(exp.car,cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the keep, drop or fan-out rules of z178823, with test z178805 and continuation
		/// index 12.
		/// </summary>
		public Flowable  m78808(Flowable   matchresult, Environment  env, Globals globals)
		{
				if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				Flowable    if_198299 = null;
				if_198299 =( z178805(env.adjoin((Frame)matchresult), globals));
				if(if_198299 ==KStream.theEmptyStream)							 if_198299 = KStream.theEmptyStream;
				else if(if_198299.isSingletonStream())							 if(if_198299 !=Globals.FALSE)						   if_198299 = matchresult;
				else															   if_198299 = KStream.theEmptyStream;
				else															 if_198299 = if_198299.flatmap(new GenericInternalFunction(this, 12, new System.Object[]{matchresult}));
				return if_198299;
		}
		
		/// <summary>
		/// Applies z177587 to a list built from the value of m77694 and the result of calling
		/// closure m77588 on a one-element list that holds the constant m78058 from xxxxx.
		/// </summary>
		public Flowable  z178805(Environment env, Globals globals)
			{ return ((Flowable)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)).cross(Compound.consFunc,((Call)((Call)((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588)).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))), (Flowable)(null), globals)); }
		
		
		/// <summary>
		/// Binds the expression to m77694 unconditionally.
		/// </summary>
		public Flowable  m78806(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
return cframe;
		}
		
		
		/// <summary>
		/// Applies the keep, drop or fan-out rules with test z178801 and continuation index 11.
		/// </summary>
		public Flowable  m78804(Flowable   matchresult, Environment  env, Globals globals)
		{
				if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				Flowable    if_198299 = null;
				if_198299 =( z178801(env.adjoin((Frame)matchresult), globals));
				if(if_198299 ==KStream.theEmptyStream)							 if_198299 = KStream.theEmptyStream;
				else if(if_198299.isSingletonStream())							 if(if_198299 !=Globals.FALSE)						   if_198299 = matchresult;
				else															   if_198299 = KStream.theEmptyStream;
				else															 if_198299 = if_198299.flatmap(new GenericInternalFunction(this, 11, new System.Object[]{matchresult}));
				return if_198299;
		}
		
		/// <summary>
		/// Has the same shape as m78820, but applies z177587 to the value of z177679 and the result
		/// of calling m77604 with no arguments.
		/// </summary>
		public Flowable  z178801(Environment env, Globals globals)
			{ return ((Flowable)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587)).apply(((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)).cross(Compound.consFunc,((Call)((Call)((Call)((Closure)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604)).apply((Compound)Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))), (Flowable)(null), globals)); }
		
		
		/// <summary>
		/// Binds the expression to z177679 unconditionally.
		/// </summary>
		public Flowable  m78802(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
return cframe;
		}
    }
}
