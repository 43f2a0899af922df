/*
 * Implements four rewrite rules as one closure. In apply, the closure id chooses which pattern to
 * match against the argument list and which body to evaluate in the closure environment extended
 * with the matched bindings. Matching builds frames, or returns the shared empty stream on
 * failure. Multi-step matches chain through flatmap and interleave, using GenericInternalFunction
 * and GenericPromise objects whose numeric labels route back into call. Rule 0 stores an old and a
 * new name. Rule 1 passes NewName to the Id function when StringEquals accepts the argument and
 * OldName. Rule 2 rebuilds a list around a FieldDecl form whose first argument passes that test.
 * Rule 3 records a searched name and a FALSE found flag.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: matches an argument list of exactly one element and binds it to
		/// NameSymbol in a fresh frame; an empty list or a longer one yields the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame mframe;
	
			mframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				mframe = mframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, (Flowable)(exp.car)));
				return mframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 3: copies the value of NameSymbol into SearchedDeclNameSymbol, forcing that
		/// assignment's whole stream first, then sets SearchedDeclFoundSymbol to FALSE and returns
		/// the result of that second assignment.
		/// </summary>
		public Flowable ExpectNoSolutions(Environment env, Globals globals)
		{
			env.setVariable(SpecialFormSymbols.SearchedDeclNameSymbol, env.lookupVariable(SpecialFormSymbols.NameSymbol)).forceAllSolutions();
			return env.setVariable(SpecialFormSymbols.SearchedDeclFoundSymbol, (Flowable)(Globals.FALSE));
		}
		
		/// <summary>
		/// Starts the search with the whole list as both the current position and the start of the
		/// S1 prefix, so the first candidate has an empty prefix.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
	
			cframe = PairFrame.nil;
			return MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the list in turn as the place of the matching form: for (a b c),
		/// S1 first spans nothing and a is tried, then S1 spans a and b is tried, and so on. On the
		/// first success it returns those matches interleaved with a promise (label 5) that resumes
		/// one position further on, so later matches are produced lazily.
		/// </summary>
		public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialframe;
			Flowable subfreturn;
			SegmentAtom segatom;
	
			// Keeps the frame without the S1 binding so the resumed search can add its own fresh
			// SegmentAtom.
			initialframe = cframe;
			subfreturn = null;
			segatom = new SegmentAtom(iseg, exp);
			// The frame holds the SegmentAtom object itself, whose end setEnd moves below; this
			// happens only while no match has been returned, so frames already handed out keep
			// their prefix.
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, (Flowable)(segatom)));
	
			while ((exp != Compound.nil))
			{
				if ((subfreturn = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return subfreturn.interleave(new GenericPromise(this, 5,  new object[]{exp, iseg, initialframe, env, globals}));
	
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			// exp is nil here in every case, so this returns the empty stream.
			return MatchSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the form at exp, then label 4 binds S2 to everything after that form for each
		/// resulting frame; an empty remainder fails.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchFunctorHead((Sexp)(exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 4,  new object[]{(Compound)(exp.cdr), env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list and returns the extended frame.
		/// </summary>
		public Flowable AddRestSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil)))))); 
		}
		
		/// <summary>
		/// The tail after the head is matched only when wfeFunctorCheckExpression returns non-null
		/// for exp and FieldDeclSymbol; otherwise the empty stream signals failure.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SpecialFormSymbols.FieldDeclSymbol))) != null)
			{
				return MatchTail((Compound)(exp.cdr), cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds NameSymbol to the form's first argument and keeps the frame only if
		/// CheckMatchResult's test passes. Label 3 then binds RestSymbol to the remaining
		/// arguments. A form with no arguments fails.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return CheckMatchResult((BindCurrentItem((Sexp)(exp.car), cframe, env, globals)), env, globals).flatmap(new GenericInternalFunction(this, 3,  new object[]{(Compound)(exp.cdr), env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentRemainderBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSymbol to the arguments after the one bound to NameSymbol, up to the end of
		/// the form.
		/// </summary>
		public Flowable AddSegmentRemainderBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil)))))); 
		}
		
		/// <summary>
		/// Filters a candidate frame by evaluating CrossJoinPairs in the environment extended with
		/// it. An empty result rejects the frame, and a singleton result keeps it unless that
		/// result is FALSE. A longer stream is flat-mapped with label 2, which yields the frame
		/// once per non-FALSE element; two non-FALSE values and one FALSE give the frame twice.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable adjoinresult;
	
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			adjoinresult = null;
			adjoinresult = CrossJoinPairs(env.adjoin(((Frame)matchresult)), globals);
			if (adjoinresult == KStream.theEmptyStream) adjoinresult = KStream.theEmptyStream; else if (adjoinresult.isSingletonStream()) if (adjoinresult != ((Flowable)Globals.FALSE)) adjoinresult = matchresult; else adjoinresult = KStream.theEmptyStream;
			else adjoinresult = adjoinresult.flatmap(new GenericInternalFunction(this, 2,  new object[]{matchresult}));
			return adjoinresult;
		}
		
		/// <summary>
		/// Calls the function bound to StringEqualsSymbol with an argument list built by cross and
		/// consFunc from the values of NameSymbol and OldNameSymbol.
		/// </summary>
		public Flowable CrossJoinPairs(Environment env, Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SpecialFormSymbols.OldNameSymbol).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)(null), globals);
		}
		
		public Flowable BindCurrentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, (Flowable)(exp)));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 2: with S1 = (p), Rest = (x) and S2 = (q), the function bound to
		/// FieldDeclSymbol receives (NewName x). The function bound to FieldsDeclSymbol receives p,
		/// that call's result and q.
		/// </summary>
		public Flowable ExpandTemplates(Environment env, Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.FieldsDeclSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross((InternalFunction)(Compound.appendFunc), env.lookupVariable(SpecialFormSymbols.FieldDeclSymbol).apply(env.lookupVariable(SpecialFormSymbols.NewNameSymbol).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SpecialFormSymbols.RestSymbol).cross((InternalFunction)(Compound.appendFunc), (Flowable)Compound.nil)), (Flowable)(null), globals).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SpecialFormSymbols.S2Symbol).cross((InternalFunction)(Compound.appendFunc), (Flowable)Compound.nil))), (Flowable)(null), globals);
		}
		
		/// <summary>
		/// Rule 1 pattern: exactly one argument, bound to NameSymbol and kept only when
		/// CheckSingleMatch's test passes; any other shape or a failed test gives the empty stream,
		/// so apply falls back.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
	
			cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckSingleMatch(BindSingleItem((Sexp)(exp.car), cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filtering as CheckMatchResult, using label 0 in place of label 2 for multi-valued
		/// results.
		/// </summary>
		public Flowable CheckSingleMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable adjoinresult;
	
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
	
			adjoinresult = null;
			adjoinresult = CrossJoinSingle(env.adjoin(((Frame)matchresult)), globals);
			if (adjoinresult == KStream.theEmptyStream) adjoinresult = KStream.theEmptyStream; else if (adjoinresult.isSingletonStream()) if (adjoinresult != ((Flowable)Globals.FALSE)) adjoinresult = matchresult; else adjoinresult = KStream.theEmptyStream;
			else adjoinresult = adjoinresult.flatmap(new GenericInternalFunction(this, 0,  new object[]{matchresult}));
			return adjoinresult;
		}
		
		/// <summary>
		/// Same call as CrossJoinPairs, used by rule 1's check.
		/// </summary>
		public Flowable CrossJoinSingle(Environment env, Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.StringEqualsSymbol).apply(env.lookupVariable(SpecialFormSymbols.NameSymbol).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(SpecialFormSymbols.OldNameSymbol).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)(null), globals);
		}
		
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SpecialFormSymbols.NameSymbol, (Flowable)(exp)));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 1: calls the function bound to IdSymbol with a one-element argument list
		/// holding the value of NewNameSymbol.
		/// </summary>
		public Flowable ConsEmptyPairs(Environment env, Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.IdSymbol).apply(env.lookupVariable(SpecialFormSymbols.NewNameSymbol).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), (Flowable)(null), globals);
		}
		
		/// <summary>
		/// Rule 0 pattern: exactly two arguments, the first bound to TheOldNameSymbol and the
		/// second to TheNewNameSymbol; any other length yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame mframe;
	
			mframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				mframe = mframe.addBinding(new Binding(SpecialFormSymbols.TheOldNameSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
				mframe = mframe.addBinding(new Binding(SpecialFormSymbols.TheNewNameSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
				return mframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 0: stores the bound arguments into OldNameSymbol and NewNameSymbol, the
		/// variables the other rule bodies and checks look up; the first assignment is forced fully
		/// before the second runs.
		/// </summary>
		public Flowable AssignPairVariables(Environment env, Globals globals)
		{
			env.setVariable(SpecialFormSymbols.OldNameSymbol, env.lookupVariable(SpecialFormSymbols.TheOldNameSymbol)).forceAllSolutions();
			return env.setVariable(SpecialFormSymbols.NewNameSymbol, env.lookupVariable(SpecialFormSymbols.TheNewNameSymbol));
		}
		
		/// <summary>
		/// Continuation dispatcher for labelled function and promise objects: state holds values
		/// captured at creation and arg is the current element. Labels 0 and 2 pass the saved frame
		/// only for a non-FALSE element. Labels 3 and 4 add the Rest and S2 bindings, 5 resumes the
		/// segment search, and 1 and 6 run rule bodies per solution frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0 :
					if (arg != Globals.FALSE) retval = (Flowable)(state[0]);
					else 
						return KStream.theEmptyStream;
					break; 
				case 1 :
					// Extends the closure's own env with the frame at the head of arg and stores
					// the result in the static InternalFunction.addjoinresult before passing it
					// on.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					retval = ConsEmptyPairs(InternalFunction.addjoinresult, (Globals)(state[0]));
					break; 
				case 2 :
					if (arg != Globals.FALSE) retval = (Flowable)(state[0]);
					else 
						return KStream.theEmptyStream;
					break; 
				case 3 :
					retval = MatchSegmentRemainder((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break; 
				case 4 :
					retval = MatchRestSegment((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break; 
				case 5 :
					retval = MatchSegmentsInterleaved(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break; 
				case 6 :
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					retval = ExpandTemplates(InternalFunction.addjoinresult, (Globals)(state[0]));
					break; 
			}
			return retval;
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs; set once by the constructor.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Keeps only the id and env; globals is not stored and arrives later through apply.
		/// </summary>
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// For rules 1 and 2, an exp equal to CallXOperatorSymbol runs the body for every solution
		/// frame via flatmap, while any other exp uses only the first frame. Rules 0 and 3 always
		/// use the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable matchresult = null;
	
			switch (closureid)
			{
				case 3 :
					matchresult = BindSingleArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream) retval = ExpectNoSolutions(env.adjoin(((Frame)(matchresult.getHead()))), globals);
					break; 
				case 2 :
					matchresult = MatchSegments(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						if (exp != (Flowable)(SpecialFormSymbols.CallXOperatorSymbol)) retval = ExpandTemplates(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						else retval = matchresult.flatmap(new GenericInternalFunction(this, 6,  new object[]{globals}));
					break; 
				case 1 :
					matchresult = MatchSingleArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						if (exp != (Flowable)(SpecialFormSymbols.CallXOperatorSymbol)) retval = ConsEmptyPairs(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						else retval = matchresult.flatmap(new GenericInternalFunction(this, 1,  new object[]{globals}));
					break; 
				case 0 :
					matchresult = BindTwoArguments(args, env, globals);
					if (matchresult != KStream.theEmptyStream) retval = AssignPairVariables(env.adjoin(((Frame)(matchresult.getHead()))), globals);
					break; 
			}
			// On no match, CallXOperatorSymbol yields no solutions, a symbol exp is returned
			// unchanged, and anything else throws, with "Out of the language" when exp is null. An
			// id outside 0 to 3 leaves matchresult null, which skips this block, so null is
			// returned.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == (Flowable)(SpecialFormSymbols.CallXOperatorSymbol)) retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom) retval = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return retval;
		}
	}
}
