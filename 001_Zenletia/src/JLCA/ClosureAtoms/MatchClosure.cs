/*
 * Matches a one-element argument list against one of four fixed patterns and turns a successful
 * match into a result stream. The constructor's id picks both the matcher and the body that runs
 * on its frame. Each matcher returns either a Frame of bindings or KStream.theEmptyStream for no
 * match. For string arguments, the string's character list is scanned one position at a time. Each
 * match found is interleaved with a lazy promise that resumes the scan later, and `call` is the
 * re-entry point for those promises and for the flatmap functions. When nothing matches, `apply`
 * falls back to the empty stream, to the unevaluated symbol, or to an exception.
 */
using System;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.ClosureAtoms
{
	/// <summary>
	/// Closure whose single instance-level choice is `closureid`; the environment captured by the
	/// base constructor is the one every match frame is adjoined to.
	/// </summary>
	public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the matcher in `apply`: 0 single element, 1 single compound, 2 variable, 3
		/// empty; the constructor always overwrites the initial 0.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The `globals` argument is not kept; `apply` and `call` receive globals again on each
		/// use.
		/// </summary>
		public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// For most exp values, success takes only the head frame of the match, adjoins it to the
		/// captured env and runs the body. When exp is MigrationSymbols.CallXOperator, ids 0 and 1
		/// flatmap over every frame instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable), _tmp = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
			  // Matches only a single argument equal to Literals.z16017; the body returns a
			  // constant.
			  case 3:
				_tmp = MatchEmpty(args, env, globals);
				if( (System.Object) _tmp != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					_retval = SucceedEmpty(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)_tmp.getHead() ), globals);
				}
				break;
			// Binds the single argument to XSymbol and then looks it up again, so the argument
			// itself is the result.
			case 2:
				_tmp = MatchVariable(args, env, globals);
				if( (System.Object) _tmp != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					_retval = LookupVariableValue(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)_tmp.getHead() ), globals);
				}
				break;
			// Searches a string argument for the five-element keyword run and hands the remainder
			// after it to the StringType function.
			case 1:
				_tmp = MatchSingleCompound(args, env, globals);
				if( (System.Object) _tmp != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Outside a CallXOperator call only the first match is used, even though the
					// matcher may produce more lazily.
					if( (System.Object) exp != (System.Object) MigrationSymbols.CallXOperator)
					{
						_retval = AppendAllSegments(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)_tmp.getHead() ), globals);
					}
					else
					{
						// Label 3 routes each frame of the stream back through `call`, which
						// adjoins it and runs AppendAllSegments.
						_retval = _tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{globals}));
					}
				}
				break;
			// Searches a string argument for the four-element keyword run at its very end; the
			// body returns a constant.
			case 0:
				_tmp = MatchSingleElement(args, env, globals);
				if( (System.Object) _tmp != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if( (System.Object) exp != (System.Object) MigrationSymbols.CallXOperator)
					{
						_retval = SucceedWithFrame(env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)_tmp.getHead() ), globals);
					}
					else
					{
						_retval = _tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
					}
				}
				break;
			}
			
			// Runs for every id whose matcher found nothing, whatever case was taken above.
			if ((System.Object) _tmp == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under CallXOperator, no match is an empty result stream rather than an error.
				if( (System.Object) exp == (System.Object) MigrationSymbols.CallXOperator )
				{
					_retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) 
				{
					_retval = exp;
				}
				else
				{
					// Anything else is an error; a null exp is reported with the fixed text
					// instead of calling ToString on null.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)? "Out of the language" : exp.ToString() );
				}
			}

			return _retval;

		}	

		/// <summary>
		/// Re-entry for the GenericPromise and GenericInternalFunction objects created here;
		/// `state` holds whatever array was packed at creation, so its layout depends on the label.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = null;
			switch (label)
			{
			// Promise from MatchSegmentSequence: state is {exp, iseg, carry, env, globals}, and
			// the scan resumes one element past the position that last matched.
			case 0:
				_retval = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Flatmap function for id 0: `arg` is one frame of the match stream, and state[0] is
			// globals.
			case 1:
				// The adjoined environment is written to a static field on InternalFunction before
				// use, so it is visible beyond this call.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg.getHead());
				_retval = SucceedWithFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			// Promise from MatchSegmentAll, with the same state layout as label 0.
			case 2:
				_retval = MatchSegmentAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Flatmap function for id 1, with the same pattern as label 1 but running
			// AppendAllSegments.
			case 3:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg.getHead());
				_retval = AppendAllSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return _retval;
		}

		/// <summary>
		/// Returns the empty frame PairFrame.nil as a success only for a list of exactly one
		/// element equal to Literals.z16017; an empty list or a longer list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				&& exp.car.equalp(Literals.z16017))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Ignores the adjoined environment; the result is the same constant on every success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Literals.m6014;
		}

		/// <summary>
		/// Accepts any single-element list; the element is cast to Flowable, so a non-Flowable
		/// argument throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads back the binding made by MatchVariable from the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariableValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.XSymbol);
		}

		/// <summary>
		/// Fails for an empty list, for a list with more than one element, and (through
		/// MatchString) for a non-string element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{		
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchString(exp.car, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Only StringAtom values are matched, after conversion to a list of characters; any other
		/// Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{		
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ) return MatchCharList( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList() , cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{		
			return MatchSegmentAll(exp, exp, cframe, env, globals);
		}		

		/// <summary>
		/// Tries MatchLeadingKeywords at each suffix of the list from left to right. `iseg` stays
		/// at the start of the list, and the bound OriginalClassName segment spans from `iseg` up
		/// to the current position, which is the text before a match. For a list a, b followed by
		/// the five keywords, positions 0 and 1 fail and position 2 matches with the segment
		/// covering a, b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `carry` is the frame before the segment binding, so a resumed scan starts from clean
			// bindings and a fresh segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame carry = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// This one mutable segment is shared by the frame, so each setEnd below changes what
			// the binding covers until a match is returned.
			var isegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.OriginalClassName, isegment));

			while( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				retval = MatchLeadingKeywords(exp, cframe, env, globals);
				if( (System.Object) retval != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// Returns the first match at once and defers the rest of the scan, from
					// exp.cdr, to the promise that `call` label 2 evaluates.
					return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[]{exp, iseg, carry, env, globals})); 
				}
				exp = exp.cdr;
				isegment.setEnd(exp);
			}
			// Reached with exp at nil, where MatchLeadingKeywords always fails, so a scan with no
			// match ends in the empty stream.
			return MatchLeadingKeywords(exp, cframe, env, globals);
				
		}

		/// <summary>
		/// Requires the list at exp to begin with Literals m5972, z15973, m5974, z15975 and z15995,
		/// in that order, comparing with equalp. Any missing or differing element fails at once.
		/// The first four are the same run MatchFourPartForm checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.m5972) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.z15973) )	
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.m5974) )	
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.z15975) )	
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.z15995) )	
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
						
			// `exp` now points just past the five keywords.
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds InnerclassName to a segment from `exp` to the end of the list, which is everything
		/// after the keywords, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.InnerclassName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ));
			return cframe;
		}	

		/// <summary>
		/// Takes the remainder segment bound by BindSegmentRemainder and passes it, through cross
		/// with Compound.appendFunc and Compound.nil, as the arguments to whatever function
		/// StringType names in the environment. The exp passed to that apply is null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendAllSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.StringType).apply( 
					env.lookupVariable(MigrationSymbols.InnerclassName)
						.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					null, globals
				);
		}

		/// <summary>
		/// Same shape check as MatchSingleCompound, but leads to the four-element suffix test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchStringElement(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ) return MatchCharSequence( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList() , cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same left-to-right scan and segment handling as MatchSegmentAll, testing
		/// MatchFourPartForm at each position. A match is possible only where exactly four elements
		/// remain, so at most one position succeeds. For a, b followed by the four keywords, the
		/// match is at position 2 and the segment covers a, b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame carry = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			var isegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.OriginalClassName, isegment));

			while( (System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				retval = MatchFourPartForm(exp, cframe, env, globals);
				if( (System.Object) retval != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// The deferred rest of the scan goes through `call` label 0, where the
					// remaining suffixes are all shorter than four.
					return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{exp, iseg, carry, env, globals}));
				}
				exp = exp.cdr;
				isegment.setEnd(exp);
			}
			return MatchFourPartForm(exp, cframe, env, globals);
		}		

		/// <summary>
		/// Succeeds only when the remaining list has exactly four elements equal to m5972, z15973,
		/// m5974 and z15975. The frame it returns adds no bindings to the one it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length check comes first, so each step below can read exp.car without running
			// past the end of the list.
			if( exp.Length() == 4) 
			{
				if(!exp.car.equalp(Literals.m5972)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				if(!exp.car.equalp(Literals.z15973)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;						
				exp = exp.cdr;
				if(!exp.car.equalp(Literals.m5974)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				if(!exp.car.equalp(Literals.z15975)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The frame's bindings are not read here; every success yields the constant
		/// Literals.m5968.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{		
			return Literals.m5968;
		}
	}
}
