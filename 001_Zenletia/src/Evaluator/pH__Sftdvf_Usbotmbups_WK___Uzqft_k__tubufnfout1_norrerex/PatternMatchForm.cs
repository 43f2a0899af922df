/*
 * Matches an expression against three alternative patterns and returns a stream of binding frames.
 * The alternatives cover forms whose functor is DollarLineComment, DollarCommentOpen or
 * DollarDocComment. Each alternative binds the form's whole argument list to one segment variable
 * (Com1, Com2 or Com3), then rejects the frame if the first argument is a string atom whose
 * characters begin with the six constants DollarChar, DollarChar, CharJ, CharS, CharP, AtChar.
 * smatch starts from an empty frame, and the three branches are merged by interleave. The later
 * branches are deferred through promises that come back into call by label.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Every continuation is created with this instance and an integer label, so the call override
	/// must keep its label numbers in step with the places that create the continuations.
	/// </summary>
	public class PatternMatchForm : Property
	{
		/// <summary>
		/// The DollarLineComment branch is built at once. The other two branches are wrapped in a
		/// promise (label 7) and only evaluated when the interleave asks for them. cframeLocal
		/// holds the incoming frame for that promise.
		/// </summary>
		public  Flowable  EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeLocal = cframe;
			Flowable _bounds = null;
			
			_bounds = this.EvaluateHead(exp, cframe, env, globals);
			
			return _bounds.interleave(new GenericPromise(this, 7, new object[]{ exp, cframeLocal, env, globals}));
		}
		
		/// <summary>
		/// Reached from promise label 6. It is the third and last branch, for the DollarDocComment
		/// functor.
		/// </summary>
		public  Flowable  EvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached from promise label 7. It is the second branch, for the DollarCommentOpen
		/// functor.
		/// </summary>
		public  Flowable  EvaluateLoop(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFirstStep(exp, cframe, env, globals);
		}
		
		public  Flowable  EvaluateRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _bounds = null;
			
			_bounds = this.MatchFunctorTail(exp, cframe, env, globals);
			
			// Label 5 runs PassIfEmpty on the original expression for each frame that has Com3
			// bound, so the guard sees the full form, not the bound segment.
			return _bounds.flatmap(new GenericInternalFunction(this, 5, new object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// A negation guard. It returns cframe unchanged only when the prefixed-string match yields
		/// the empty stream. Any bindings that match would add (Rest3, Rest31) are discarded. The
		/// test compares against the shared empty-stream instance by reference.
		/// </summary>
		public  Flowable  PassIfEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (this.MatchCompoundTail(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public  Flowable  MatchCompoundTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is reassigned to whatever the functor check returns. A null result means the
			// form does not have the DollarDocComment functor, and there is no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarDocComment)) != null)
				return this.MatchElements(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list gives no match, because the guard pattern needs at least a first
		/// argument.
		/// </summary>
		public  Flowable  MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _bounds = this.MatchStringAtom(exp.car, cframe, env, globals);
				
				// After the first element matches, label 4 binds the remaining arguments (exp.cdr)
				// as a segment in each resulting frame.
				return _bounds.flatmap(new GenericInternalFunction(this, 4, new object[]{ exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  BindCompoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindExpressionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest31 to the segment running from exp to the end of the list. With arguments
		/// ("…", a, b), exp here is (a, b).
		/// </summary>
		public  Flowable  BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest31, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Elements that are not string atoms fail immediately. Only a string is turned into a
		/// character list for prefix matching.
		/// </summary>
		public  Flowable  MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.MatchKeywordPrefix(((StringAtom) (Sexp) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Consumes exactly six characters in a fixed order and fails on the first mismatch or
		/// early end of list. For example, a string of only the first five constants reaches nil at
		/// the AtChar check and returns the empty stream.
		/// </summary>
		public  Flowable  MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharJ))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharS))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharP))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.AtChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			// Whatever characters are left after the prefix, possibly none, become the Rest3
			// segment. A string that is exactly the six characters still matches, with an empty
			// segment.
			return this.BindKeywordSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The positive side of the third branch. Any DollarDocComment form matches, whatever its
		/// arguments, including none.
		/// </summary>
		public  Flowable  MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarDocComment)) != null)
				return this.MatchFunctorElements(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchFunctorElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Com3 covers the whole argument list. With the form's arguments (x, y), the frame gains
		/// Com3 = segment (x, y).
		/// </summary>
		public  Flowable  BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Com3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public  Flowable  EvaluateFirstStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _bounds = null;
			
			_bounds = this.MatchHeadFunctor(exp, cframe, env, globals);
			
			// Label 3 applies the DollarCommentOpen negation guard to each frame that has Com2
			// bound.
			return _bounds.flatmap(new GenericInternalFunction(this, 3, new object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// Passes cframe through only when MatchFunctorHead finds no prefixed first-argument
		/// string. The Rest2 and Rest21 bindings from that probe never reach the result.
		/// </summary>
		public  Flowable  PassIfNotEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (this.MatchFunctorHead(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Same shape as MatchCompoundTail, but for the DollarCommentOpen functor, with results
		/// bound to Rest2 and Rest21.
		/// </summary>
		public  Flowable  MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarCommentOpen)) != null)
				return this.MatchHeadElements(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchHeadElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _bounds = this.MatchHeadString(exp.car, cframe, env, globals);
				
				// Label 2 binds the arguments after the first one under Rest21.
				return _bounds.flatmap(new GenericInternalFunction(this, 2, new object[]{ exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindHeadSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest21, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public  Flowable  MatchHeadString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.MatchHeadKeywords(((StringAtom) (Sexp) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same six-character prefix test as MatchKeywordPrefix. The leftover characters
		/// go to Rest2.
		/// </summary>
		public  Flowable  MatchHeadKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharJ))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharS))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharP))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.AtChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return this.BindHeadKeywordSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindHeadKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The positive side of the second branch. It accepts any DollarCommentOpen form and binds
		/// all of its arguments to Com2.
		/// </summary>
		public  Flowable  MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarCommentOpen)) != null)
				return this.MatchHeadTail(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindHeadTailSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindHeadTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Com2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The first branch. Frames with Com1 bound go through the label 1 guard.
		/// </summary>
		public  Flowable  EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _bounds = null;
			
			_bounds = this.MatchKeywordTailHead(exp, cframe, env, globals);
			
			return _bounds.flatmap(new GenericInternalFunction(this, 1, new object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// For example, with a DollarLineComment form whose first argument is a symbol,
		/// MatchOtherString returns the empty stream, so cframe is returned with only Com1 bound.
		/// If the first argument is a string starting with the prefix, the frame is dropped.
		/// </summary>
		public  Flowable  PassIfNotEmptyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (this.MatchFunctorOther(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// The guard side of the first branch. It matches the same DollarLineComment functor as
		/// MatchKeywordTailHead.
		/// </summary>
		public  Flowable  MatchFunctorOther(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarLineComment)) != null)
				return this.MatchOtherElements(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchOtherElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _bounds = this.MatchOtherString(exp.car, cframe, env, globals);
				
				// Label 0 binds the arguments after the first one under Rest11.
				return _bounds.flatmap(new GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  BindOtherEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindOtherSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindOtherSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest11, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public  Flowable  MatchOtherString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.MatchOtherKeywords(((StringAtom) (Sexp) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same six-character prefix test as the other two branches. The leftover
		/// characters go to Rest1.
		/// </summary>
		public  Flowable  MatchOtherKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.DollarChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharJ))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharS))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.CharP))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(MigrationAtoms.AtChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return this.BindOtherKeywordSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindOtherKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Rest1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts any DollarLineComment form and binds its argument list to Com1.
		/// </summary>
		public  Flowable  MatchKeywordTailHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarLineComment)) != null)
				return this.MatchKeywordTailElements(((Compound) (Sexp) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable  MatchKeywordTailElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindKeywordTailSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable  BindKeywordTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Com1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Dispatches the continuation labels. For labels 0–5 (flatmap functions), arg is the
		/// upstream frame and state holds (expression or list, env, globals). For labels 6–7
		/// (promises), the frame is taken from state[1] and arg is not used.
		/// </summary>
		public override Flowable  call(int label, object[] state, 
			
			Sexp arg)
		{
			Flowable returnValue = null;
			switch (label)
			{
				
				case 0: 
					returnValue = this.BindOtherEntry((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					returnValue = this.PassIfNotEmptyHead((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					returnValue = this.MatchCompoundHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					returnValue = this.PassIfNotEmpty((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					returnValue = this.BindCompoundSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					returnValue = this.PassIfEmpty((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6: 
					returnValue = this.EvaluateBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				// Label 7 evaluates the second branch and interleaves it with a further promise
				// (label 6) for the third. The third branch is therefore also built only on
				// demand.
				case 7: 
					Flowable _bounds = this.EvaluateLoop((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					return _bounds.interleave(new GenericPromise(this, 6, new object[]{ (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
				
			}
			return returnValue;
		}
		/// <summary>
		/// Sets the inherited env, globals and type before defineVariable, so the instance is fully
		/// set up when it is registered under VjComment.
		/// </summary>
		public PatternMatchForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjComment;
			this.env.defineVariable(TransformSymbols.VjComment, this);
		}
		public override Flowable  smatch(Sexp exp, Environment env, Globals globals){
			Flowable results = null;
			
			
			// Matching always begins from the empty pair frame, so every binding in the results
			// comes from this pattern.
			Frame cframe=PairFrame.nil;
			results =  this.EvaluateInterleaved(exp,cframe,env,globals);
			return results;
			
		}
	}
}
