/*
 * Matches S-expression forms against fixed patterns and uses the matches to rewrite or test values
 * held in the environment. Each Evaluate or Test method checks a form's functor with
 * wfeFunctorCheckExpression and passes the argument list to a matcher. On success the matcher
 * returns the frame, extended or unchanged, as a single solution; on failure it returns
 * KStream.theEmptyStream. The and/or/not methods chain downward, from conjunction to disjunction
 * to the not-unit test, and the remaining clauses go to internal functions 79 and 78 through
 * flatmap. The entry points that take only env and globals read an environment variable, try a
 * matcher on its head with an empty PairFrame, and turn the outcome into a rewritten form, TRUE or
 * FALSE, or run runtime functions looked up in env in a fixed order.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a form whose functor is DollarDotSymbol and hands its argument list to
		/// ConjoinClauses. Any other form yields KStream.theEmptyStream, which is the failure value
		/// every matcher here returns and every caller tests by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			// exp is reassigned to the checked compound, and a null result means the functor did
			// not match, so the cast below runs only after a successful check.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DollarDotSymbol)) != null)
				return this.ConjoinClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates the first clause through EvaluateOr and passes each frame it yields, via
		/// flatmap, to internal function 79. That function captures the remaining clauses, env and
		/// globals, so the rest of the conjunction is handled per solution of the first clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			// An empty clause list returns the empty stream, so a conjunction with no clauses has
			// no solutions rather than one.
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fcn_return = this.EvaluateOr(exp.car, cframe, env, globals);
				// The closure instance itself is given to GenericInternalFunction, so the
				// continuation can call back into this object's methods.
				QueryClosure o = this;
				return fcn_return
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(o, 79, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element equalp AndUnitKeyword, and returns
		/// cframe unchanged as the single solution. For example, (AndUnitKeyword) matches, while an
		/// empty list or (AndUnitKeyword x) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnitAnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.car.equalp(Keywords.AndUnitKeyword ))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the same DollarDotSymbol functor as EvaluateAnd and then passes the arguments to
		/// DisjoinClauses. Any other form fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DollarDotSymbol)) != null)
				return this.DisjoinClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates the first clause through EvaluateNot and flatmaps each resulting frame into
		/// internal function 78 with the remaining clauses, env and globals. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjoinClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fcn_return = this.EvaluateNot(exp.car, cframe, env, globals);
				QueryClosure o = this;
				return fcn_return
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(o, 78, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on a one-element list equalp to OrUnitKeyword, returning cframe with no
		/// new bindings. Longer, shorter or different lists give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnitOr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.car.equalp(Keywords.OrUnitKeyword ))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bottom of the and/or chain: the form must have DollarIdSymbol as its functor, and its
		/// arguments go to MatchUnitNot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DollarIdSymbol)) != null)
				return this.MatchUnitNot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on exactly (NotUnitKeyword) and returns cframe unchanged. Anything else
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnitNot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
			&&  exp.car.equalp(Keywords.NotUnitKeyword ))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Makes three runtime calls for their effects and then replaces the ResExtendsSymbol value
		/// with its resolved form. Each function is looked up in env, and each argument list is
		/// built by consing values onto Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			// The first call gets the one-element list holding the SuppThreadClassSymbol value.
			// forceAllSolutions drives the returned stream to its end, so the call has finished
			// before the next statement runs.
			env.lookupVariable(SymbolCatalog.AddSupportSymbol )
			.apply(env.lookupVariable(SymbolCatalog.SuppThreadClassSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.forceAllSolutions();
			// The second call gets two arguments: the value bound to SuppIThreadRunnableSymbol,
			// then ThreadRunnableKeyword.
			env.lookupVariable(SymbolCatalog.AddSupportSymbol )
			.apply(env.lookupVariable(SymbolCatalog.SuppIThreadRunnableSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Keywords.ThreadRunnableKeyword .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			.forceAllSolutions();
			// Passes the ThreadNameSetOnceLogSymbol value to the PrintWarningSymbol function. It
			// is also forced, so it runs before the resolution step.
			env.lookupVariable(SymbolCatalog.PrintWarningSymbol )
			.apply(env.lookupVariable(SymbolCatalog.ThreadNameSetOnceLogSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.forceAllSolutions();
			
			// ResolveQuery2 reads the current ResExtendsSymbol value, so this assignment
			// overwrites that variable with a value computed from its old self.
			return env.setVariable(SymbolCatalog.ResExtendsSymbol , this.ResolveQuery2(env, globals));
		}
		
		/// <summary>
		/// Takes the head of the ResExtendsSymbol value and tries two patterns in order, each
		/// against a fresh empty PairFrame. A PercentExtendsSymbol form is rebuilt with one extra
		/// trailing argument. Any other form comes back as is through the X binding. Globals.FALSE
		/// is returned only if both attempts give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuery2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ResExtendsSymbol ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is decided by reference comparison with KStream.theEmptyStream, so a matcher
			// must return that exact singleton to signal failure.
			if (( flow = this.EvaluateAssertion(exp, frame, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first solution's frame is adjoined, which makes S3Symbol visible to the
				// lookups that follow.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				// Calls the PercentExtendsSymbol function with the S3 segment spliced in by
				// appendFunc, followed by one item: PercentDotSymbol applied to (PercentIdSymbol
				// applied to ResolvedIdKeyword, ResolvedSuffixKeyword). For example, arguments (a
				// b) become (a b d), where d is that PercentDotSymbol result.
				return env.lookupVariable(SymbolCatalog.PercentExtendsSymbol )
				.apply(env.lookupVariable(SymbolCatalog.S3Symbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentDotSymbol )
				.apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol ).apply(Keywords.ResolvedIdKeyword .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Keywords.ResolvedSuffixKeyword .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if (( flow = this.BindResult(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindResult binds X to the whole expression, so looking X up below returns exp
				// unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				return env.lookupVariable(SymbolCatalog.XSymbol );
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher with no pattern: it adds a binding of XSymbol to expr onto cframe and
		/// returns the extended frame as the solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.XSymbol , expr));
			return cframe;
		}
		
		/// <summary>
		/// Requires PercentExtendsSymbol as the functor and passes the argument list to
		/// AssertSegment. Other forms give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.PercentExtendsSymbol)) != null)
				return this.AssertSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // The segment starts at the first argument, so the same list is passed both as the
            // list and as the segment start.
            return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3Symbol to a SegmentAtom that runs from exp to Compound.nil, covering the whole
		/// argument list, which ResolveQuery2 later splices with appendFunc. There is no check on
		/// exp, so an empty argument list is accepted as well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S3Symbol , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Returns Globals.TRUE only when the head of AuxResExtSymbol is a DollarExtendsSymbol form
		/// with no arguments. Both other outcomes return Globals.FALSE. The frames adjoined in each
		/// branch go only into the local env variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.AuxResExtSymbol ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (( flow = this.TestProvable(exp, frame, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if (( flow = this.PassThroughFrame2(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and returns cframe unchanged, adding no bindings, so it succeeds
		/// wherever TestProvable did not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return cframe;
		}
		
		/// <summary>
		/// Requires DollarExtendsSymbol as the functor and then checks, through MatchEndOfList,
		/// that no arguments follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestProvable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DollarExtendsSymbol)) != null)
				return this.MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list and returns cframe. For example,
		/// (DollarExtendsSymbol) matches, while (DollarExtendsSymbol a) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reads the head of the ImplementsSymbol value and returns Globals.TRUE when it is a
		/// DoubleDollarImplementsSymbol form with at least one argument, otherwise FALSE.
		/// PassThroughQuery accepts anything, so its branch only adjoins an empty frame before
		/// returning FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ImplementsSymbol ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (( flow = this.MatchQueryForm(exp, frame, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if (( flow = this.PassThroughQuery(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and returns cframe with no bindings added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return cframe;
		}
		
		/// <summary>
		/// Requires DoubleDollarImplementsSymbol as the functor and passes the arguments to
		/// BindQueryArguments. Other forms give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DoubleDollarImplementsSymbol)) != null)
				return this.BindQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first is bound to ImpSymbol through a cast to Flowable,
		/// which throws InvalidCastException if the element is not a Flowable. The rest go to
		/// BindQueryRest. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.ImpSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Moves past the bound first argument so that only the remaining ones make up the
				// segment.
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return this.BindQueryRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ImplementsSymbol to a SegmentAtom over the remaining arguments up to Compound.nil.
		/// For example, with arguments (t a b), ImpSymbol gets t and ImplementsSymbol gets the
		/// segment (a b). The segment may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.ImplementsSymbol , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Defines TempSymbol from a call to the ImplementsQuerySymbol function with two type
		/// handles: one for the CurrentClassNameSymbol value and one for DefineTypeKeyword. Each
		/// result flows through an ifinternalfunction that carries indices 398 and 397 with this
		/// closure, env and globals. Because this statement completes first, TempSymbol exists
		/// before it is read back, passed to the IsNullSymbol function, and routed through the
		/// ifinternalfunction with 408 and 407. That final stream is returned without being forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.defineVariable(SymbolCatalog .TempSymbol , env.lookupVariable(SymbolCatalog.ImplementsQuerySymbol ).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol ).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol ).apply(Keywords.DefineTypeKeyword .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(398, 397, this, env, globals))))
			.forceAllSolutions();
			
			return env.lookupVariable(SymbolCatalog.IsNullSymbol ).apply(env.lookupVariable(SymbolCatalog.TempSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(408, 407, this, env, globals));
		}
		
		/// <summary>
		/// Same two steps as DefineRuleSet, but it uses RedefineTypeKeyword, assigns TempSymbol
		/// through setVariable rather than defineVariable, and uses indices 400 and 399, then 406
		/// and 405.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RedefineRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs on the value setVariable returns, so the assignment and the
			// flatmapped calls inside it finish before IsNullSymbol reads TempSymbol.
			env.setVariable(SymbolCatalog .TempSymbol , env.lookupVariable(SymbolCatalog.ImplementsQuerySymbol ).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol ).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol ).apply(Keywords.RedefineTypeKeyword .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(400, 399, this, env, globals)))
			.forceAllSolutions();
			
			return env.lookupVariable(SymbolCatalog.IsNullSymbol ).apply(env.lookupVariable(SymbolCatalog.TempSymbol ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(406, 405, this, env, globals));
		}
			
	}
}
