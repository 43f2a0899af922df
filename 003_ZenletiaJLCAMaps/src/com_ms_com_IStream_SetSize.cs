/*
 * Rewrites the expression held under m13096 into a new form, chosen by matching its head.
 * Translate tries three matchers in a fixed order: a method-call shape (a two-part receiver plus
 * one argument), a plain call shape (exactly one argument), and a catch-all. The first matcher
 * that does not return KStream.theEmptyStream supplies a frame of bindings. That frame is adjoined
 * to the environment so the output builder can look up m13158 and m13132. The method-call matcher
 * continues through call, so label 0 and its state order must stay in step with
 * MatchMethodCallArguments.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	public class com_ms_com_IStream_SetSize : ClosureAtom {
		public com_ms_com_IStream_SetSize( Environment env ) : base( env ) {}
		/// <summary>
		/// MUtils.mmpat binds the argument list under m13096 against this closure's env, and
		/// Translate works on the environment it returns.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment env = null;
			env = MUtils.mmpat( xxxx.m13096,args,this.env );
			return Translate( env,globals );
		}
		public Flowable Translate( Environment env, Globals globals )
		{
			Sexp head = env.lookupVariable(xxxx.m13096).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The method-call shape is tried first, so any head that fits it never reaches the
			// plain call or catch-all branches.
			if ( (object)(result = MatchMethodCall( head,frame,env,globals )) != (object)KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result.getHead());
				// Calls m13124 on two results: m13164 applied to z113129-of-m13158 plus the
				// constant m16936, and m13126 applied to z113129-of-m13132. Each argument list is
				// built by chaining cross with Compound.consFunc, ending in Compound.nil.
				return env.lookupVariable(xxxx.m13124).apply(env.lookupVariable(xxxx.m13164).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13158).cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, xxxxx.m16936.cross( (InternalFunction)Compound.consFunc, Compound.nil ) ),null,globals).cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m13126).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13132).cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ) ),null,globals);
			}
			if ( (object)(result = MatchOtherCall( head,frame,env,globals )) != (object)KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result.getHead());
				// Calls m13168 on four items: FALSE, z113169 of m13170's result, m16936, and
				// m13172 of two items. The first of those is z113173 over m13174's result, z113175
				// of MUtils.theexecuting on an m13176 form with m13132, and z116831's result. The
				// second is m13100 of m7352.
				return env.lookupVariable(xxxx.m13168).apply(Globals.FALSE.cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z113169).apply(env.lookupVariable(xxxx.m13170).apply(Compound.nil,null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, xxxxx.m16936.cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m13172).apply(env.lookupVariable(xxxx.z113173).apply(env.lookupVariable(xxxx.m13174).apply(Compound.nil,null,globals).cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z113175).apply(MUtils.theexecuting( new Compound( xxxx.m13176,Compound.nil ),env.lookupVariable(xxxx.m13132) ).cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z116831).apply(Compound.nil,null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ) ) ),null,globals).cross( (InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.m13100).apply(xxxxx.m7352.cross( (InternalFunction)Compound.consFunc, Compound.nil ),null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ) ),null,globals).cross( (InternalFunction)Compound.consFunc, Compound.nil ) ) ) ),null,globals);
			}
			// The catch-all branch yields an empty list.
			if ( (object)(result = MatchAnything( head,PairFrame.nil,env,globals )) != (object)KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Adds no bindings and returns the frame it was given.
		/// </summary>
		public Flowable MatchAnything( Sexp expr, Frame cframe, Environment env, Globals globals ) { return cframe; }
		/// <summary>
		/// Accepts only functor z113167, then checks the arguments after it.
		/// </summary>
		public Flowable MatchOtherCall( Sexp exp, Frame cframe, Environment env, Globals globals ) { { if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z113167 ) ) != null ) return MatchOtherCallArgument( ( (Compound)exp ).cdr,cframe,env,globals ); } return KStream.theEmptyStream; }
		/// <summary>
		/// Requires exactly one argument: for (x) it binds m13132 to x, while an empty list or (x
		/// y) gives the empty stream.
		/// </summary>
		public Flowable MatchOtherCallArgument( Compound exp, Frame cframe, Environment env, Globals globals ) { { if ( (object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil ) { cframe = cframe.addBinding( new Binding( xxxx.m13132,(Flowable)exp.car ) ); return cframe; } } return KStream.theEmptyStream; }
		public Flowable MatchMethodCall( Sexp exp, Frame cframe, Environment env, Globals globals ) { { if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.m13122 ) ) != null ) return MatchMethodCallArguments( ( (Compound)exp ).cdr,cframe,env,globals ); } return KStream.theEmptyStream; }
		/// <summary>
		/// Matches the receiver on the first argument, then flatmaps each resulting frame through
		/// call with label 0. The state array holds the remaining arguments, env and globals, in
		/// that order.
		/// </summary>
		public Flowable MatchMethodCallArguments( Compound exp, Frame cframe, Environment env, Globals globals ) { { if ( (object)exp != (object)Compound.nil ) { return MatchReceiver( exp.car,cframe,env,globals ).flatmap( (InternalFunction)new GenericInternalFunction( (DelayedCallInterface)this, 0,new object[]{exp.cdr,env,globals} ) ); } } return KStream.theEmptyStream; }
		/// <summary>
		/// Applies the same one-argument rule to what follows the receiver, so a method call needs
		/// exactly a receiver plus one argument.
		/// </summary>
		public Flowable MatchSingleArgument( Compound exp, Frame cframe, Environment env, Globals globals ) { { if ( (object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil ) { cframe = cframe.addBinding( new Binding( xxxx.m13132,(Flowable)exp.car ) ); return cframe; } } return KStream.theEmptyStream; }
		public Flowable MatchReceiver( Sexp exp, Frame cframe, Environment env, Globals globals ) { { if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,xxxx.z113161 ) ) != null ) return MatchReceiverParts( ( (Compound)exp ).cdr,cframe,env,globals ); } return KStream.theEmptyStream; }
		/// <summary>
		/// Needs exactly two parts, binding m13158 and m13108 in order; any other length yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchReceiverParts( Compound exp, Frame cframe, Environment env, Globals globals ) { { if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Binding( xxxx.m13158,(Flowable)exp.car ) ); exp = exp.cdr; cframe = cframe.addBinding( new Binding( xxxx.m13108,(Flowable)exp.car ) ); exp = exp.cdr; return cframe; } } return KStream.theEmptyStream; }
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable obj = null;
			switch ( label )
			{
				// Casts state in the order MatchMethodCallArguments stored it and takes the
				// receiver's frame from arg; any other label returns null.
				case 0: obj = MatchSingleArgument( (Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2] ); break;
			}
			return obj;
		}
	}
}
