/*
 * Implements a closure whose closureid selects one of four rules. apply matches the argument list
 * against the chosen rule's pattern, producing a binding Frame on success or theEmptyStream on
 * failure. Some rules keep a frame only if a string-equality function looked up in the environment
 * accepts it. The rule's body then runs in the closure environment extended with that frame, and
 * bodies mostly assign variables through setVariable. When results are streams, flatmap hands each
 * element to call with a numeric label, which resumes the step that created it using the arguments
 * saved in its state array.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using parser = Zenletia.Kablok.Runtime.parser;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.Evaluator
{
	using SpecialFormSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex.SpecialFormSymbols;
    public class RuleClosure2 : atoms.ClosureAtom
    {

		/// <summary>
		/// Selects the rule apply runs: 0 is the sequence match, 1 the two-term pattern, 2 the
		/// single goal with a string test, and 3 the single-goal lookup.
		/// </summary>
		private int closureid=0;

		public RuleClosure2(int cid, Environment env, Globals globals) : base (env)
		{ 
			this.closureid = cid;
		}


		/// <summary>
		/// Matches exactly one argument: for (x) it returns a frame binding TheNameSymbol to x, and
		/// for () or (x y) it returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public Flowable BindSingleGoal(compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != compounds.Compound.nil &&  compounds.Compound.nil == exp.cdr)
			{ 
					frame = frame.addBinding(new Binding(SpecialFormSymbols.TheNameSymbol,(Flowable) exp.car))
					; return frame;} 
			return KStream.theEmptyStream;
		}
		public Flowable ResolveSingleGoal(Environment env, Globals globals)
		{
			// forceAllSolutions forces the first assignment before the second one is made, so
			// SearchedName is already set when the FALSE flag is written; only the second
			// assignment's result is returned.
			env.setVariable(SpecialFormSymbols.SearchedNameSymbol,env.lookupVariable(SpecialFormSymbols.TheNameSymbol)).forceAllSolutions();
			return env.setVariable(SpecialFormSymbols.SearchedVarRefFoundSymbol,(Flowable) Globals.FALSE)
				;
		}
		/// <summary>
		/// Accepts one argument like BindSingleGoal, but binds it under ANameSymbol and keeps the
		/// frame only if the string test in ContinueWithFirstMatch passes.
		/// </summary>
		public Flowable MatchSingleGoal(compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != compounds.Compound.nil &&  compounds.Compound.nil == exp.cdr)
			return ContinueWithFirstMatch(BindGoalFrame(exp.car,frame,env,globals),env,globals); 
			return KStream.theEmptyStream;
		}
		public Flowable ContinueWithFirstMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed binding returns here, before the environment would be extended with
			// something that is not a frame.
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable matchstream=null; 
				matchstream = ApplyGoalList(env.adjoin((Frame)matchresult),globals);
				// There are three outcomes: an empty predicate stream fails; a single value keeps
				// the candidate frame unless that value is Globals.FALSE; a multi-valued stream is
				// flatmapped through call label 3, which applies the same test to each value.
				if(matchstream == KStream.theEmptyStream) matchstream =  KStream.theEmptyStream;
				else if(matchstream.isSingletonStream())
				if(matchstream != Globals.FALSE) matchstream =  matchresult;
				else matchstream =  KStream.theEmptyStream;
				else 
				matchstream = matchstream
				.flatmap( new GenericInternalFunction(this, 3, new object[] { matchresult })
				);
			return matchstream;
		}
		public Flowable ApplyGoalList(Environment env, Globals globals)
		{
			// Applies the environment's string-equality function to the argument list (AName
			// Name), built by consing each value onto nil; the frame survives only when the result
			// is not FALSE.
			Flowable predresult=env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(
				env.lookupVariable(SpecialFormSymbols.ANameSymbol)
				.cross(compounds.Compound.consFunc,
				env.lookupVariable(SpecialFormSymbols.NameSymbol).cross(compounds.Compound.consFunc,compounds.Compound.nil)
				)
				,null,
				globals);
			return predresult;
		}
		public Flowable BindGoalFrame(parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.ANameSymbol,(Flowable) exp))
			; return cframe;
			}
		public Flowable EvaluateNestedConjunction(Environment env, Globals globals)
		{
			// Computes Arrow applied to a one-element list holding Dot(This(), Name). This is
			// called with no arguments, its result and Name form Dot's two arguments, and Dot's
			// result becomes Arrow's only argument.
			Flowable predresult=env.lookupVariable(SpecialFormSymbols.ArrowSymbol).apply(
				env.lookupVariable(SpecialFormSymbols.DotSymbol).apply(
					env.lookupVariable(SpecialFormSymbols.ThisSymbol).apply(compounds.Compound.nil,null,globals)
					.cross(compounds.Compound.consFunc,
					env.lookupVariable(SpecialFormSymbols.NameSymbol).cross(compounds.Compound.consFunc,compounds.Compound.nil)
					)
					,null,
					globals)
				.cross(compounds.Compound.consFunc,compounds.Compound.nil)
				,null,
				globals);
			return predresult;
		}
		public Flowable MatchTwoTermPattern(compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Requires exactly two arguments: for (n t) the frame binds TheName to n and
			// TheTargetLanguage to t, while one or three arguments give theEmptyStream.
			if(2 == exp.Length())
			{
				frame = frame.
				addBinding(new Binding(SpecialFormSymbols.TheNameSymbol,(Flowable) exp.car))
				; exp = exp.cdr;
				frame = frame.
				addBinding(new Binding(SpecialFormSymbols.TheTargetLanguageSymbol,(Flowable) exp.car))
				; exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
				}
		public Flowable ApplyTwoTermPattern(Environment env, Globals globals)
		{
			// Assigns TargetLanguage and forces it, then assigns Name and returns that result; for
			// (n t) this leaves Name = n and TargetLanguage = t.
			env.setVariable(SpecialFormSymbols.TargetLanguageSymbol,env.lookupVariable(SpecialFormSymbols.TheTargetLanguageSymbol)).forceAllSolutions();
			return env.setVariable(SpecialFormSymbols.NameSymbol,env.lookupVariable(SpecialFormSymbols.TheNameSymbol))
			;
		}
		public Flowable MatchGoalSequence(compounds.Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// For (x y z), Name is bound to x and kept only if x string-equals SearchedDeclName;
			// each surviving frame then goes through call label 1 with the rest (y z), which binds
			// Rest.
			if(exp != compounds.Compound.nil)
			{
				Flowable matchresult=
				ContinueWithSegmentMatch(BindGoalHead(exp.car,frame,env,globals),env,globals);
				return matchresult
				.flatmap( new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
				);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchGoalSegment(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentFrame(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps the remaining argument list in a SegmentAtom ending in nil, so Rest holds
			// every argument after the head; for the input (x) the segment is built from nil.
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol,(Flowable)
			new atoms.SegmentAtom(exp,compounds.Compound.nil)
			))
			; return cframe;
			}
		public Flowable ContinueWithSegmentMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Works like ContinueWithFirstMatch, but tests with ApplySegmentGoal and resumes
			// multi-valued results through label 0.
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable matchstream=null; 
				matchstream = ApplySegmentGoal(env.adjoin((Frame)matchresult),globals);
				if(matchstream == KStream.theEmptyStream) matchstream =  KStream.theEmptyStream;
				else if(matchstream.isSingletonStream())
				if(matchstream != Globals.FALSE) matchstream =  matchresult;
				else matchstream =  KStream.theEmptyStream;
				else 
				matchstream = matchstream
				.flatmap( new GenericInternalFunction(this, 0, new object[] { matchresult })
				);
			return matchstream;
		}
		public Flowable ApplySegmentGoal(Environment env, Globals globals)
		{
			// The argument list is (Name SearchedDeclName), so the head argument bound by
			// BindGoalHead is compared with the declaration name being searched for.
			Flowable predresult=env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(
				env.lookupVariable(SpecialFormSymbols.NameSymbol)
				.cross(compounds.Compound.consFunc,
				env.lookupVariable(SpecialFormSymbols.SearchedDeclNameSymbol).cross(compounds.Compound.consFunc,compounds.Compound.nil)
				)
				,null,
				globals);
			return predresult;
		}
		public Flowable BindGoalHead(parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol,(Flowable) exp))
			; return cframe;
			}
		public Flowable ReturnTrueBinding(Environment env, Globals globals)
		{
			// Marks the searched declaration as found; this is the body of closureid 0.
			return env.setVariable(SpecialFormSymbols.SearchedDeclFoundSymbol,(Flowable) Globals.TRUE);
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction: label picks the step, state
		/// carries what the creating method saved, and arg is the current stream element.
		/// </summary>
		public override Flowable call(int label, object[] state, parser.sexpressions.Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 0:
					// Labels 0 and 3 act as filters: a value other than FALSE yields the saved
					// frame, while FALSE yields theEmptyStream so flatmap drops it.
					if(arg != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 1:
					result = MatchGoalSegment((compounds.Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 2:
					// Labels 2 and 4 run a rule body for one matched frame; the extended
					// environment is built from this closure's env and stored in the static
					// InternalFunction.addjoinresult before the body uses it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueBinding(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 3:
					if(arg != Globals.FALSE) result = (Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateNestedConjunction(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return result;
		}
		public override Flowable apply(compounds.Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable match=null;
			// Each case matches args first. On success the body runs once against the head of the
			// match, or, when exp is CallXOperatorSymbol for closureids 0 and 2, the whole match
			// is flatmapped through label 2 or 4 so the body runs once per frame.
			switch(closureid)
			{
				case 3:
					match = BindSingleGoal(args,env,globals);
					if(match != KStream.theEmptyStream)
					result = ResolveSingleGoal(env.adjoin((Frame)match.getHead()),globals);
					break;
				case 2:
					match = MatchSingleGoal(args,env,globals);
					if(match != KStream.theEmptyStream)
					{
						if(exp != SpecialFormSymbols.CallXOperatorSymbol)
						result = EvaluateNestedConjunction(env.adjoin((Frame)match.getHead()),globals);
						else
						result = match.flatmap( new GenericInternalFunction(this, 4, new object[] { globals }));
					}
					break;
				case 1:
					match = MatchTwoTermPattern(args,env,globals);
					if(match != KStream.theEmptyStream)
					result = ApplyTwoTermPattern(env.adjoin((Frame)match.getHead()),globals);
					break;
				case 0:
					match = MatchGoalSequence(args,env,globals);
					if(match != KStream.theEmptyStream)
					{
						if(exp != SpecialFormSymbols.CallXOperatorSymbol)
						result = ReturnTrueBinding(env.adjoin((Frame)match.getHead()),globals);
						else
						result = match.flatmap( new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
			}
			// With no match, a CallXOperatorSymbol call yields theEmptyStream and a symbol exp is
			// returned unchanged. Anything else throws UnknownErrorException with exp's text, or
			// with "Out of the language" when exp is null.
			if(match == KStream.theEmptyStream)
			{
				if(exp == SpecialFormSymbols.CallXOperatorSymbol) result = KStream.theEmptyStream;
				else if(exp is atoms.SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}

        
    }
}
