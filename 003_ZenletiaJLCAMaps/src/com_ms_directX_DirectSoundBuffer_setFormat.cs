/*
 * Rewrites one call expression by pattern matching: apply binds the incoming arguments against the
 * Symbols.z138399 pattern, and Rewrite takes the head of that binding and tries four rules in a
 * fixed order, returning the first match's result. Each rule checks the expression's functor and
 * argument count, binds parts of it into a Frame, then runs a guard in the environment extended by
 * that frame. Matching is stream-based: matchers return KStream.theEmptyStream for failure or a
 * frame for success, and multi-valued steps continue through numbered labels in call. Labels 77
 * and 78 in ifmethod build the result expressions for the first rule's conditional.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	#region Method Builder

	/// <summary>
	/// Matcher and rewriter for one mapped call; the environment it is built with is where apply
	/// and Rewrite look up every symbol.
	/// </summary>
	public class com_ms_directX_DirectSoundBuffer_setFormat : ClosureAtom
	{
		public com_ms_directX_DirectSoundBuffer_setFormat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Entry point: matches the argument list against the Symbols.z138399 pattern, which binds
		/// Symbols.z138399 in env2; Rewrite then reads that binding back.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = null;
			env2 =  MUtils.mmpat(Symbols.z138399,args,env);
			return Rewrite(env2, globals);
		}

		/// <summary>
		/// Tries the rules in order First, Second, Third, Fourth, then a catch-all, and the first
		/// one whose matcher does not return the empty stream wins. Order matters because First and
		/// Third match the same shape and differ only in their guard, as do Second and Fourth.
		/// </summary>
		public Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The matched value is a stream, so only its first element is rewritten.
			Sexp expr = env.lookupVariable(Symbols.z138399).getHead();
			Flowable match = null;
			// Each matcher starts from an empty frame; bindings from a failed rule never leak into
			// the next one.
			Frame frame = PairFrame.nil;
			if  ((match = MatchFirstCall(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Adds the winning rule's bindings (z138411, m38412, m38530) to env so the result
				// expression can look them up.
				env = env.adjoin((Frame)match.getHead());
				// Applies m38464 to the receiver's first field z138411 and the result of calling
				// z138465 with no arguments, then passes each value through ifinternalfunction,
				// which dispatches to ifmethod case 78 or 77.
				return env.lookupVariable(Symbols.m38464).apply(env.lookupVariable(Symbols.z138411).cross(Compound.consFunc, env.lookupVariable(Symbols.z138465).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(78, 77, this, env, globals));
			}
			else if  ((match = MatchSecondCall(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Builds and applies z138427 to a five-element argument list: FALSE, an m38428
				// call on two zero-argument results, the literal m39600, a nested z138431 call
				// that embeds m38530 via MUtils.theexecuting, and z138403 of the literal m7352.
				return env.lookupVariable(Symbols.z138427).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Symbols.m38428).apply(env.lookupVariable(Symbols.z138429).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m38430).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.m39600).cross(Compound.consFunc, env.lookupVariable(Symbols.z138431).apply(env.lookupVariable(Symbols.z138477).apply(env.lookupVariable(Symbols.m38478).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138479).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.m38480, (Compound)Compound.nil), env.lookupVariable(Symbols.m38530)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138403).apply(((Sexp)Literals.z122407).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138403).apply(((Sexp)Literals.m7352).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if  ((match = MatchThirdCall(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Returns the value bound to m38498 as is, without applying it.
				return env.lookupVariable(Symbols.m38498);
			}
			else if  ((match = MatchFourthCall(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Calls m38510 with an empty argument list.
				return env.lookupVariable(Symbols.m38510).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			else if  ((match = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Catch-all: any expression not taken by the four rules rewrites to the empty
				// list.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			// Reached only when MatchAny returns the empty stream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Succeeds unconditionally by returning the frame it was given unchanged.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Fourth rule: an m38426 call with exactly one argument whose guard (same as ThirdGuard)
		/// holds.
		/// </summary>
		public Flowable MatchFourthCall(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m38426)) != null) return MatchFourthCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFourthCallArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Requires exactly one argument: nil fails, and a second element makes exp.cdr non-nil
			// and fails too.
			if  (exp != Compound.nil && exp.cdr == Compound.nil) return FilterFourth(BindFourthValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the guard's outcome into a match result: the empty stream and FALSE give failure;
		/// any other single value passes the bound frame through; a multi-valued result is
		/// flatmapped through call label 5, keeping the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterFourth(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			// The guard is evaluated with m38530 visible, so it can test the bound argument.
			result = FourthGuard(env.adjoin((Frame)matchresult), globals);
			if  (result == KStream.theEmptyStream) 
				result = KStream.theEmptyStream;
			else if  (result.isSingletonStream())
				if  (result != Globals.FALSE) 
					result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this,5,new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Applies z138443 to the bound m38530 and the result of m38444 on the literal z138491.
		/// </summary>
		public Flowable FourthGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z138443).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, env.lookupVariable(Symbols.m38444).apply(((Sexp)Literals.z138491).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the single argument to m38530; this cannot fail, so it always returns a frame.
		/// </summary>
		public Flowable BindFourthValue(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m38530, (Flowable)exp));return cframe;
		}
		/// <summary>
		/// Third rule: an m38418 call whose first argument is a z138415 form with two fields and
		/// whose remaining argument passes ThirdGuard.
		/// </summary>
		public Flowable MatchThirdCall(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m38418)) != null) return MatchThirdCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchThirdCallArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The receiver match may yield a frame or the empty stream; flatmap with label 4
			// carries the remaining arguments, env and globals into MatchThirdTail for each frame
			// it yields.
			if  (exp != Compound.nil) return MatchThirdReceiver(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The tail after the receiver must be exactly one element, e.g. for (m38418 (z138415 a b)
		/// v) the tail is (v).
		/// </summary>
		public Flowable MatchThirdTail(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (exp != Compound.nil && exp.cdr == Compound.nil) return FilterThird(BindThirdValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard handling as FilterFourth, with label 3 for multi-valued guard results.
		/// </summary>
		public Flowable FilterThird(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = ThirdGuard(env.adjoin((Frame)matchresult), globals);
			if  (result == KStream.theEmptyStream) 
				result = KStream.theEmptyStream;
			else if  (result.isSingletonStream())
				if  (result != Globals.FALSE) 
					result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this,3,new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Same expression as FourthGuard; this branch is reached only after FirstGuard has failed
		/// for the same shape.
		/// </summary>
		public Flowable ThirdGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z138443).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, env.lookupVariable(Symbols.m38444).apply(((Sexp)Literals.z138491).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable BindThirdValue(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m38530, (Flowable)exp));return cframe;
		}
		/// <summary>
		/// Accepts only a z138415 form; on success its argument list goes to
		/// MatchThirdReceiverArgs.
		/// </summary>
		public Flowable MatchThirdReceiver(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z138415)) != null) return MatchThirdReceiverArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchThirdReceiverArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Exactly two fields: for (z138415 a b), z138411 is bound to a and m38412 to b; any
			// other count fails.
			if  (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z138411, (Flowable)exp.car));
				exp = ((Compound)exp.cdr);
				cframe = cframe.addBinding(new Binding(Symbols.m38412, (Flowable)exp.car));
				exp = ((Compound)exp.cdr);
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second rule: same shape as the fourth, an m38426 call with one argument, but tested with
		/// SecondGuard and tried first.
		/// </summary>
		public Flowable MatchSecondCall(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m38426)) != null) return MatchSecondCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondCallArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Exactly one argument, as in MatchFourthCallArgs.
			if  (exp != Compound.nil && exp.cdr == Compound.nil) return FilterSecond(BindSecondValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard handling as FilterFourth, with label 2 for multi-valued guard results.
		/// </summary>
		public Flowable FilterSecond(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = SecondGuard(env.adjoin((Frame)matchresult), globals);
			if  (result == KStream.theEmptyStream) 
				result = KStream.theEmptyStream;
			else if  (result.isSingletonStream())
				if  (result != Globals.FALSE) 
					result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this,2,new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Applies z138443 to m38530 and a z138451 call on the zero-argument result of m38452 and
		/// the literal m392; FirstGuard uses the same expression.
		/// </summary>
		public Flowable SecondGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z138443).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, env.lookupVariable(Symbols.z138451).apply(env.lookupVariable(Symbols.m38452).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable BindSecondValue(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m38530, (Flowable)exp));return cframe;
		}
		/// <summary>
		/// First rule: same shape as the third, an m38418 call on a two-field z138415 receiver plus
		/// one trailing argument, but tested with FirstGuard.
		/// </summary>
		public Flowable MatchFirstCall(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m38418)) != null) return MatchFirstCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstCallArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Label 1 continues into MatchFirstTail with the arguments after the receiver; an
			// empty receiver match makes the whole rule fail.
			if  (exp != Compound.nil) return MatchFirstReceiver(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the trailing argument to m38530 on top of the receiver bindings, then filters with
		/// FirstGuard; extra or missing trailing arguments fail.
		/// </summary>
		public Flowable MatchFirstTail(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (exp != Compound.nil && exp.cdr == Compound.nil) return FilterFirst(BindFirstValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard handling as FilterFourth, with label 0 for multi-valued guard results.
		/// </summary>
		public Flowable FilterFirst(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = null;
			result = FirstGuard(env.adjoin((Frame)matchresult), globals);
			if  (result == KStream.theEmptyStream) 
				result = KStream.theEmptyStream;
			else if  (result.isSingletonStream())
				if  (result != Globals.FALSE) 
					result = matchresult;
				else result = KStream.theEmptyStream;
			else result = result.flatmap(new GenericInternalFunction(this,0,new object[] { matchresult }));
			return result;
		}
		/// <summary>
		/// Identical to SecondGuard, so first and second rules share one test over m38530.
		/// </summary>
		public Flowable FirstGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z138443).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, env.lookupVariable(Symbols.z138451).apply(env.lookupVariable(Symbols.m38452).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Adds m38530 to the frame that already holds z138411 and m38412.
		/// </summary>
		public Flowable BindFirstValue(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m38530, (Flowable)exp));return cframe;
		}
		/// <summary>
		/// Accepts only a z138415 form, like MatchThirdReceiver.
		/// </summary>
		public Flowable MatchFirstReceiver(Sexp exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z138415)) != null) return MatchFirstReceiverArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-field binding as MatchThirdReceiverArgs.
		/// </summary>
		public Flowable MatchFirstReceiverArgs(Compound exp, Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if  (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z138411, (Flowable)exp.car));
				exp = ((Compound)exp.cdr);
				cframe = cframe.addBinding(new Binding(Symbols.m38412, (Flowable)exp.car));
				exp = ((Compound)exp.cdr);
				return cframe;
			}
			return KStream.theEmptyStream;
		}
				#region Function Call Method
				/// <summary>
				/// Continuation dispatcher used by the flatmap calls: labels 1 and 4 resume
				/// matching the tail after a receiver matched, with arg as the frame; labels 0, 2,
				/// 3 and 5 receive one value of a guard result.
				/// </summary>
				public override Flowable call (int label, object[] state, Sexp arg )
				{ 
					Flowable result = null ;
					switch (label) {
					// Keeps the saved frame in state[0] when the guard value is not FALSE,
					// otherwise drops this branch by returning the empty stream.
					case 0: if (arg != Globals.FALSE) result = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;
					// state holds the remaining argument list, the environment and globals, in the
					// order packed by MatchFirstCallArgs.
					case 1: result = MatchFirstTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Globals)state[2]);
						break;
					case 2: if (arg != Globals.FALSE) result = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;
					case 3: if (arg != Globals.FALSE) result = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;
					// Same as label 1, for the third rule's tail.
					case 4: result = MatchThirdTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Globals)state[2]);
						break;
					case 5: if (arg != Globals.FALSE) result = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;
					} ;
					return result;
				}
				#endregion
		#region If Method
		/// <summary>
		/// Builds the first rule's result for the two labels passed to ifinternalfunction in
		/// Rewrite; any other label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label) {
				 // Calls z138419 with an m38420 call over z138421 of the receiver field z138411
				 // and the literal m39600, then a z138423 call that wraps z138421 of m38530 in
				 // z138463 together with z138423 of the literal m5032.
				 case 77: result = env.lookupVariable(Symbols.z138419).apply(env.lookupVariable(Symbols.m38420).apply(env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.z138411).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.m39600).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138423).apply(env.lookupVariable(Symbols.m38462).apply(env.lookupVariable(Symbols.z138459).apply(env.lookupVariable(Symbols.z138403).apply(((Sexp)Literals.z122407).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138463).apply(env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138423).apply(((Sexp)Literals.m5032).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);break;
				 // Same layout as case 77, except the m38420 call takes z138403 of the literal
				 // z126659 instead of the receiver field, and z138421 of m38530 is passed
				 // directly, not through z138463.
				 case 78: result = env.lookupVariable(Symbols.z138419).apply(env.lookupVariable(Symbols.m38420).apply(env.lookupVariable(Symbols.z138403).apply(((Sexp)Literals.z126659).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Literals.m39600).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138423).apply(env.lookupVariable(Symbols.m38462).apply(env.lookupVariable(Symbols.z138459).apply(env.lookupVariable(Symbols.z138403).apply(((Sexp)Literals.z122407).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.m38530).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);break;
			 } 
				return result ;
		}
		#endregion 
	}
	#endregion Method Builder
}
