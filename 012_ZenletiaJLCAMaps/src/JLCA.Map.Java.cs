/*
 * Five closure atoms share one call path. apply binds the incoming arguments to the pattern
 * variable m40448 over the closure's environment. Evaluate then takes the head of that binding and
 * tries match methods in a fixed order; the first result that is not KStream.theEmptyStream is
 * adjoined to the environment and its branch runs there, otherwise Globals.FALSE comes back. Four
 * classes use matchers that pass their input frame straight back. The
 * InvalidKeyException_InvalidKeyException class instead checks for functor z140471 with one or two
 * arguments and builds a nested call from bound functions.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// This is the map [java alisas file for java.security.Identity]
	/// 
	/// Mapping
	/// [Identity(1 } java_security_Identity
	/// 
	/// </summary>
	public class java_security_Identity : ClosureAtom
	{
		/// <summary>
		/// apply binds arguments over this.env, so the environment given here is the outer scope of
		/// every call.
		/// </summary>
		public  java_security_Identity(Environment env) : base(env) {}

		/// <summary>
		/// Body of the function
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			 // Evaluate reads m40448 back, so it must be the same symbol that MUtils.mmpat binds
			 // here.
			 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			 return  Evaluate(env,globals);
		}


		public Flowable Evaluate(Environment env,Globals globals)
		{
			// getHead takes the first element of the bound value, and that element is the
			// expression the match methods inspect.
			Sexp el = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable newEnv = null;
			Frame cframe = PairFrame.nil;

			 // MatchAlias returns the frame it is given without reading the expression, so this
			 // test only compares PairFrame.nil against KStream.theEmptyStream.
			 if( (newEnv = MatchAlias(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	// adjoin layers the matched frame over env, so lookups in the branch see its bindings
		 	// ahead of outer ones.
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // No call is made: the result is whatever m40452 is bound to in the adjoined
			 // environment.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40452);
			 }
			 else if( (newEnv = MatchAny(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // The catch-all branch yields an empty list rather than a value.
			 return Compound.nil;
			 }
			// Reached only when both matchers return KStream.theEmptyStream.
			return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		public Flowable MatchAlias(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		
			 }
	/// <summary>
	/// This is the map [java alisas file for java.security.IdentityScope]
	/// 
	/// Mapping
	/// [IdentityScope(1 } java_security_IdentityScope
	/// 
	/// </summary>
	public class java_security_IdentityScope : ClosureAtom
	{
		public  java_security_IdentityScope(Environment env) : base(env) {}

		/// <summary>
		/// Body of the function
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			 // This is the same binding step as in java_security_Identity, using pattern m40448
			 // over this.env.
			 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			 return  Evaluate(env,globals);
		}


		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp el = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable newEnv = null;
			Frame cframe = PairFrame.nil;

			 // The alias branch is tried first; the catch-all after it would answer Compound.nil
			 // for any expression.
			 if( (newEnv = MatchAlias(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // As in java_security_Identity, the binding of m40452 is returned unchanged.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40452);
			 }
			 else if( (newEnv = MatchAny(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 return Compound.nil;
			 }
			// When both matchers fail, the failure is reported as Globals.FALSE, not as an empty
			// stream.
			return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		public Flowable MatchAlias(Sexp expr,Frame cframe,Environment env,Globals globals){
			// A successful match adds no bindings beyond those already in cframe.
			return cframe;
		}
		
			 }
	/// <summary>
	/// This is the map [java alisas file for java.security.InvalidKeyException]
	/// 
	/// Mapping
	/// [InvalidKeyException(1 } java_security_InvalidKeyException
	/// 
	/// </summary>
	public class java_security_InvalidKeyException : ClosureAtom
	{
		public  java_security_InvalidKeyException(Environment env) : base(env) {}

		/// <summary>
		/// Body of the function
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			 return  Evaluate(env,globals);
		}


		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp el = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable newEnv = null;
			Frame cframe = PairFrame.nil;

			 if( (newEnv = MatchAlias(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // This branch makes a call: m40460 is looked up and applied to an argument list built
			 // by crossing the constant xxxxx.m642 with Compound.consFunc and Compound.nil, with
			 // null as the expression.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.m642).cross(Compound.consFunc,Compound.nil),null,globals);
			 }
			 else if( (newEnv = MatchAny(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // The fallback gives Compound.nil, the same as in the other alias maps.
			 return Compound.nil;
			 }
			return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		public Flowable MatchAlias(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		
			 }
	/// <summary>
	/// This is the map [java alisas file for java.security.InvalidKeyException]
	/// 
	/// Mapping
	/// [InvalidKeyException(const-x-2 } java_security_InvalidKeyException_InvalidKeyException
	/// 
	/// </summary>
	public class java_security_InvalidKeyException_InvalidKeyException : ClosureAtom
	{
		public  java_security_InvalidKeyException_InvalidKeyException(Environment env) : base(env) {}

		/// <summary>
		/// Body of the function
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			 return  Evaluate(env,globals);
		}


		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp el = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable newEnv = null;
			Frame cframe = PairFrame.nil;

			 // The two-argument form is tried first, then the one-argument form, then the
			 // catch-all. Both argument forms require functor z140471.
			 if( (newEnv = MatchTwoArguments(el, cframe, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // The second argument, bound as m40468, goes to m40476. That result goes to z140475.
			 // m40474 is called with no arguments. Those two results form the argument list for
			 // z140473, whose result is passed to m40472.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140473).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40474).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140475).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40476).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40468).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			 }
			 else if( (newEnv = MatchOneArgument(el, cframe, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // This is the same nesting as the two-argument branch, except that z140475 is called
			 // with no arguments.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140473).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40474).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140475).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			 }
			 else if( (newEnv = MatchAny(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // Reached when the expression lacks functor z140471 or has neither one nor two
			 // arguments.
			 return Compound.nil;
			 }
			return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		/// <summary>
		/// A null from WfeHelper.wfeFunctorCheckExpression counts as no match. Otherwise the cdr of
		/// the returned compound, the arguments after its head, is bound.
		/// </summary>
		public Flowable MatchOneArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140471)) != null){
				return BindOneArgument(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindOneArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			// This checks for exactly one argument: the list is non-empty and its tail is empty.
			// For example, (k) binds z140467 to k, while (k m) has a non-nil tail and fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				// addBinding's result is returned so that Evaluate can adjoin it.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467, (Flowable)exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable MatchTwoArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
			// The functor check is the same as in MatchOneArgument; only the binder differs.
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140471)) != null){
				return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals){
			// For (k m), z140467 is bound to k and m40468 to m. Both (k) and (k m n) give
			// KStream.theEmptyStream, which sends Evaluate on to the next branch.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.z140467, (Flowable)exp.car));
				exp = exp.cdr;
				// m40468 is the variable that the two-argument branch of Evaluate reads back.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40468, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
			 }
	/// <summary>
	/// This is the map [java alisas file for java.security.InvalidParameterException]
	/// 
	/// Mapping
	/// [InvalidParameterException(1 } java_security_InvalidParameterException
	/// 
	/// </summary>
	public class java_security_InvalidParameterException : ClosureAtom
	{
		public  java_security_InvalidParameterException(Environment env) : base(env) {}

		/// <summary>
		/// Body of the function
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			 // The arguments go through the same m40448 binding as in every class here.
			 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448,args,this.env);
			 return  Evaluate(env,globals);
		}


		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp el = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable newEnv = null;
			Frame cframe = PairFrame.nil;

			 // With alias matching as in the other classes, the outcome of this test does not
			 // depend on the expression.
			 if( (newEnv = MatchAlias(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 // This mirrors java_security_InvalidKeyException, with constant xxxxx.m32018 passed
			 // to the function bound to m40460.
			 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.m32018).cross(Compound.consFunc,Compound.nil),null,globals);
			 }
			 else if( (newEnv = MatchAny(el, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { 
		 	env = env.adjoin((Frame)newEnv.getHead());
			 return Compound.nil;
			 }
			// Globals.FALSE is returned only if both match methods give KStream.theEmptyStream.
			return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}

		public Flowable MatchAlias(Sexp expr,Frame cframe,Environment env,Globals globals){
			// The frame passes through unchanged, so this method never inspects expr.
			return cframe;
		}
		
			 }
}
