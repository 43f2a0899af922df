/*
 * Implements two clauses chosen by closureid. Clause 0 returns the empty list when given no
 * arguments. Clause 1, given exactly one argument, rewrites the Comments segment and passes it to
 * the PercentDocComment function. The rewrite matches the segment through a chain of stream
 * matchers joined by flatmap, where each continuation is a GenericInternalFunction whose label
 * routes back through call to the next matcher or binder. One frame is threaded along the chain
 * and gains the Rest, TheFirstSummary, TheSecondSummary and RestStrings bindings in that order,
 * while a failed step returns KStream.theEmptyStream and ends the chain.
 */
namespace Zenletia.Evaluator.DocCommentTransform
{
	using MigrationAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.MigrationAtoms;
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public class PatternClosure2:ClosureAtom
	{
		/// <summary>
		/// Succeeds with an empty frame only when the argument list has exactly one element; an
		/// empty list or two or more arguments give the empty stream, so apply falls to its
		/// no-match handling.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable ProcessAppendSolutions(Environment env, Globals globals)
		{
			// The rewrite runs first and every solution is forced, so any Comments assignment made
			// by BindSolutions is in place before Comments is read below.
			BindSolutions(env, globals).forceAllSolutions();
			
			// Calls the PercentDocComment function with the possibly rewritten Comments value
			// appended onto an empty list as its arguments.
			return (env.lookupVariable(TransformSymbols.PercentDocComment)).apply(env.lookupVariable(TransformSymbols.Comments).cross((InternalFunction)Compound.appendFunc, Compound.nil), null, globals);
		}
		
		public Flowable BindSolutions(Environment env, Globals globals)
		{
			// Only the head of the Comments value is inspected, and MatchSegmentAtom requires it
			// to be a SegmentAtom.
			Sexp w = env.lookupVariable(TransformSymbols.Comments).getHead();
			Flowable a = null;
			Frame cframe = PairFrame.nil;
			if ((a = MatchSegmentAtom(w, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution's frame is used; adjoining it makes Rest,
				// TheFirstSummary, TheSecondSummary and RestStrings visible to the lookups below.
				env = env.adjoin((Frame)a.getHead());
				// Builds the new Comments value: StringAppend is applied to the two matched string
				// atoms, the result is consed onto the elements bound to RestStrings, and Segment
				// is applied to that list. For example, a four-element segment that matches
				// becomes a three-element one whose first element comes from the first two.
				return env.setVariable(TransformSymbols.Comments, (env.lookupVariable(TransformSymbols.Segment)).apply(env.lookupVariable(TransformSymbols.StringAppend).apply(env.lookupVariable(TransformSymbols.TheFirstSummary).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TransformSymbols.TheSecondSummary).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(TransformSymbols.RestStrings).cross((InternalFunction)Compound.appendFunc, Compound.nil)), null, globals));
			}
			else if ((a = ReturnFrame(w, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// ReturnFrame hands back the empty frame it was given, so when the pattern fails
				// Comments keeps its value and the result is the empty list.
				env = env.adjoin((Frame)a.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first element, then label 3 of call runs MatchTailList on the remaining
			// elements once for each frame that match produced. An empty segment gives no
			// solutions.
			if (exp != Compound.nil) return (MatchFirstElement(exp.car, cframe, env, globals)).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A second element is required, so a one-element segment fails here; label 2 then
			// binds whatever follows it.
			if (exp != Compound.nil) return (MatchHead(exp.car, cframe, env, globals)).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestStrings to the elements after the second, wrapped as a SegmentAtom; with
			// exactly two elements this is an empty segment. The iseg parameter is not read.
			return cframe = cframe.addBinding(new Binding(TransformSymbols.RestStrings, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			res = MatchStringAtom(exp, cframe, env, globals);
			// Label 1 passes the element itself to BindTail, so TheSecondSummary holds the whole
			// string atom, not its characters.
			return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp, env, globals }));
		}
		
		public Flowable BindTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.TheSecondSummary, exp));
			return cframe;
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) return MatchKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The exact length of 10 is checked first, so every car/cdr step below has an element
			// to read and a string with extra characters fails. The ten atoms compared in order
			// are LessThanChar, SlashChar, CharS, CharU, CharM, CharM, CharA, CharR, CharY and
			// GreaterThanChar.
			if (exp.Length() == 10)
				if (!exp.car.equalp((Sexp) MigrationAtoms.LessThanChar)) return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if (!exp.car.equalp((Sexp) MigrationAtoms.SlashChar)) return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						if (!exp.car.equalp((Sexp) MigrationAtoms.CharS)) return KStream.theEmptyStream;
						else
						{
							exp = exp.cdr;
							if (!exp.car.equalp((Sexp) MigrationAtoms.CharU)) return KStream.theEmptyStream;
							else
							{
								exp = exp.cdr;
								if (!exp.car.equalp((Sexp) MigrationAtoms.CharM)) return KStream.theEmptyStream;
								else
								{
									exp = exp.cdr;
									if (!exp.car.equalp((Sexp) MigrationAtoms.CharM)) return KStream.theEmptyStream;
									else
									{
										exp = exp.cdr;
										if (!exp.car.equalp((Sexp) MigrationAtoms.CharA)) return KStream.theEmptyStream;
										else
										{
											exp = exp.cdr;
											if (!exp.car.equalp((Sexp) MigrationAtoms.CharR)) return KStream.theEmptyStream;
											else
											{
												exp = exp.cdr;
												if (!exp.car.equalp((Sexp) MigrationAtoms.CharY)) return KStream.theEmptyStream;
												else
												{
													exp = exp.cdr;
													if (!exp.car.equalp((Sexp) MigrationAtoms.GreaterThanChar)) return KStream.theEmptyStream;
													else
													{
														exp = exp.cdr;
														// A match adds no binding; the frame passes through
														// unchanged.
														return cframe;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			res = MatchHeadString(exp, cframe, env, globals);
			// Label 0 binds TheFirstSummary to the whole first string atom, after the prefix match
			// has already bound Rest.
			return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable BindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformSymbols.TheFirstSummary, exp));
			return cframe;
		}
		
		public Flowable MatchHeadString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) return MatchPrefixSymbols(((StringAtom) exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPrefixSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Each step checks for the end of the list before reading car, so a string shorter
			// than the nine-atom prefix gives the empty stream. Unlike MatchKeywordSequence this
			// is a prefix match: a 15-character string that matches leaves 6 characters for Rest.
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.LessThanChar)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharS)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharU)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharM)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharM)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharA)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharR)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.CharY)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp((Sexp) MigrationAtoms.GreaterThanChar)) exp = exp.cdr;
			else return KStream.theEmptyStream;
			// The characters after the prefix, possibly none, are bound to Rest.
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ReturnEmptyList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Chooses the clause that apply runs: 0 for the no-argument clause and 1 for the
		/// one-argument clause; only the constructor sets it.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Continuation entry point for the flatmap chain. The label picks the next step; state
		/// holds the element or remaining list plus the env and globals captured when the
		/// continuation was built; arg is the frame produced by the previous step. Labels outside 0
		/// to 3 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable str = null;
			switch (label)
			{
				
				case 0: 
					str = BindRest((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					str = BindTail((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					str = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					str = MatchTailList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return str;
		}
		
		public PatternClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Here env holds the match result, a frame or the empty stream, and not an
			// environment; the clause bodies use this.env.
			Flowable val = null, env = null;
			switch (closureid)
			{
				
				case 1: 
					env = MatchSingleArgument(args, this.env, globals);
					if (env != KStream.theEmptyStream) val = ProcessAppendSolutions(this.env.adjoin((Frame)env.getHead()), globals);
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						env = PairFrame.nil;
						// Clause 0 succeeds only on an empty argument list and then returns the
						// empty list.
						val = ReturnEmptyList(this.env.adjoin((Frame)env.getHead()), globals);
					}
					else env = KStream.theEmptyStream;
					break;
				}
			// When no clause matched, the CallXOperator marker yields the empty stream, a symbol
			// is returned as is, and anything else raises UnknownErrorException with the text of
			// exp, or "Out of the language" when exp is null.
			if (env == KStream.theEmptyStream)
				if (exp == TransformSymbols.CallXOperator) val = KStream.theEmptyStream;
				else if (exp is SymbolAtom) val = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return val;
		}
	}
}
