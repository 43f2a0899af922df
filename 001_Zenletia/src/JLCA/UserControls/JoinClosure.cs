/*
 * Implements a closure that takes two string arguments, splits each into its first character and
 * the rest, and compares them with the language's own string procedures. apply calls
 * EvaluateOperands, which binds the first string's head and rest in a fresh frame and then,
 * through call label 0, adds the second string's head and rest. JoinAppendedResults evaluates in
 * the inherited env adjoined with that frame and compares the rests, and ifmethod holds the branch
 * labels that compare the first letters, both as they are and against the upper-cased second
 * letter. Control returns to call and ifmethod through GenericInternalFunction and
 * ifinternalfunction objects carrying integer labels, so those labels must stay in step with the
 * switch cases.
 */
namespace Zenletia.JLCA.UserControls
{
	
	
	public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks what apply does: only id 0 has a body, and any other id makes apply return null.
		/// </summary>
		private  int closureid = 0;
		
		/// <summary>
		/// The environment goes to the base ClosureAtom; apply and call read the inherited env, not
		/// a field declared in this class.
		/// </summary>
		public  JoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment ksenv , Zenletia.Kablok.Runtime.evaluator.Globals ksglobals) : base(ksenv)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// For id 0, args must be a list of exactly two strings, each at least one character long;
		/// otherwise EvaluateOperands gives theEmptyStream. On a match the result is the comparison
		/// stream from JoinAppendedResults. On no match it depends on exp: CallXOperatorSymbol
		/// gives an empty stream, any other symbol is returned unchanged, and anything else raises
		/// UnknownErrorException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnexp = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = null;
			switch(closureid)
			{
				case 0: 
					n = EvaluateOperands(args, env, ksglobals);
					if(n != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside the CallXOperatorSymbol case only the head of n is adjoined, so
						// just one set of bindings gets compared.
						if(exp != Zenletia.Evaluator.UserControlRules.SymbolAtoms.CallXOperatorSymbol)
						{
							returnexp = JoinAppendedResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(n.getHead())), ksglobals);
						}
						else
						{
							// With CallXOperatorSymbol every element of n goes through call label
							// 1, which adjoins its head and runs the comparison, and flatmap joins
							// the results.
							returnexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(n)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{ksglobals})
								);
						}
					}
					// n is not changed by the block above, so exactly one of the two if blocks
					// runs.
					if(n == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp == Zenletia.Evaluator.UserControlRules.SymbolAtoms.CallXOperatorSymbol)
						{
							returnexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							{
								returnexp = exp;
							}
							else
							{
								// A null exp gives the message "Out of the language"; otherwise
								// the message is exp.ToString().
								throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ?(((System.Object)exp != null) ? ((System.Object)exp).ToString() :(("Out of the language"))):(((System.Object)exp != null) ? ((System.Object)exp).ToString() :System.Convert.ToString(null)));
							}
						}
					}

					break;
				default: 
					break;
			}

			return returnexp;
		}
		
		/// <summary>
		/// Callback entry for GenericInternalFunction: the label is the integer given to its
		/// constructor and state is the array packed with it. The indices read here must match that
		/// packing: label 0 gets the rest of args, env and globals from EvaluateOperands, and label
		/// 1 gets globals from apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnexp = null;
			switch(label)
			{
				case 0: 
					// arg is the frame that MatchLeadingString built for the first string, so the
					// second string's bindings are added on top of it.
					returnexp = EvaluateSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
					break;
				case 1: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is used. That field keeps the
					// environment from the latest label-1 call and is shared by all code that
					// reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					returnexp = JoinAppendedResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
					break;
				default: 
					break;
			}

			return returnexp;
		}
		
		/// <summary>
		/// Branch bodies for the ifinternalfunction objects created here and in
		/// JoinAppendedResults. Each of those objects takes a pair of labels, and the pairs used
		/// are 3736/3735, 3732/3731 and 3734/3733.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnexp = null;
			switch(label)
			{
				case 3735: 
					returnexp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 3736: 
					// Builds one-character strings from FirstLetterOne and FirstLetterTwo and
					// compares them through the procedure bound to StringEqualSymbol. The result
					// is fed through the 3732/3731 pair, whose branches give FALSE and TRUE, and
					// then through the 3734/3733 pair.
					returnexp = env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringEqualSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterOneSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterTwoSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3732, 3731, this, env, ksglobals)
						).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3734, 3733, this, env, ksglobals)
						);
					break;
				case 3733: 
					returnexp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 3734: 
					// Compares the FirstLetterOne string with the upper-cased FirstLetterTwo
					// string; for first letters "F" and "f" that is "F" against "F".
					returnexp = env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringEqualSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterOneSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringUpcaseSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterTwoSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals);
					break;
				case 3731: 
					returnexp = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 3732: 
					returnexp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				default: 
					break;
			}

			return returnexp;
		}
		
		/// <summary>
		/// Matching starts from the empty PairFrame, and an empty args list gives theEmptyStream at
		/// once. The first string is matched here, and the rest of the list goes to call label 0
		/// for the second string.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchLeadingString(exp.car, frame, env, ksglobals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, ksglobals})
					);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			// Accepts a remaining list of exactly one item. With none, or with two or more, the
			// match fails with theEmptyStream, so apply needs exactly two arguments in all.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchStringAtom(exp.car, cframe, env, ksglobals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			// An argument of any other kind fails the match.
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return BindCharsPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, ksglobals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			// An empty string has no first character, so the match fails instead of binding
			// anything.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))
					);
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindSegment(exp, exp, cframe, env, ksglobals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			// Binds RestLettersTwoSymbol to a SegmentAtom over the characters left after the
			// first, which is nil for a one-character string. The frame itself is returned as the
			// single match result; for "foo" FirstLetterTwoSymbol holds the f and the segment
			// holds the two o's.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.RestLettersTwoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
							);
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchLeadingChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, ksglobals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			// Does the same split as BindCharsPattern, but for the first argument and with the One
			// symbols; for "Foo" FirstLetterOneSymbol gets the F and RestLettersOneSymbol the
			// segment for "oo".
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FirstLetterOneSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))
					);
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindRemainingSegment(exp, exp, cframe, env, ksglobals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.UserControlRules.SymbolAtoms.RestLettersOneSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
							);
			return cframe;
		}
		
		/// <summary>
		/// Appends each rest segment into a list, turns it into a string through StringSymbol, and
		/// compares the two strings with StringEqualSymbol; for "Foo" and "foo" that is "oo"
		/// against "oo". The 3736/3735 pair then either goes on to the first-letter tests or gives
		/// FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinAppendedResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			return env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringEqualSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.RestLettersOneSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.RestLettersTwoSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, ksglobals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3736, 3735, this, env, ksglobals)
					);
		}
	}
}
