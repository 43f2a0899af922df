/*
 * Pattern-matching clauses for QueryClosure. Each matcher takes an expression and a frame of
 * bindings, and returns either that frame (possibly extended with new bindings) or
 * KStream.theEmptyStream to mean no match. Functor forms are recognized with
 * WfeHelper.wfeFunctorCheckExpression, which yields null on a mismatch and otherwise a Compound
 * whose cdr holds the arguments. Argument lists are matched head first, and each resulting frame
 * is passed on to the remaining arguments through flatmap. Alternatives are joined lazily through
 * interleave with a GenericPromise that captures the arguments needed to resume. ResolveQuery and
 * EvaluateSuccessFailure try their clauses in order and act on the first frame of the first clause
 * that matches.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;


	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Yields the frames of EvaluateOptionalClause merged with a promised alternative; the
		/// promise keeps the original expression and incoming frame, so the alternative starts from
		/// the same bindings.
		/// </summary>
		public Flowable EvaluateSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame t_cframe = cframe;
			Flowable others = null;
			others = this.EvaluateOptionalClause(exp, cframe, env, globals);
			Flowable stream = others;
			QueryClosure __self__ = this;
			int __threadId__ = 85;
			return stream.interleave(new GenericPromise(__self__, __threadId__, new object[] {exp, t_cframe, env, globals}));
		}
		public Flowable EvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateBodyForms(exp, cframe, env, globals);
		}
		public Flowable EvaluateBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a DollarIdSymbol form: the reassigned exp is the checked Compound, and
			// its argument list goes to MatchSingleMarkerFrame. Any other shape yields the empty
			// stream.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarIdSymbol)) != null)
				return this.MatchSingleMarkerFrame(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleMarkerFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on an argument list of exactly one element equalp to Keywords.m8954.
			// For example, (m8954) returns the frame unchanged, while () or (m8954 m8954) give the
			// empty stream. No binding is added.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.m8954))
				return cframe;
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateOptionalClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Shape accepted by the whole chain: a DollarDotSymbol form whose first argument is a
			// DollarDotSymbol form, whose first argument in turn is a DollarIdSymbol form holding
			// just Keywords.m8906.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarDotSymbol)) != null)
				return this.EvaluateClauseList(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A form with no arguments fails here. Otherwise the first argument is matched against
			// the incoming frame, and each resulting frame is handed through flatmap, together
			// with the remaining arguments, to the GenericInternalFunction.
			if ((object) exp != (object) Compound.nil)
			{
				Flowable out_Renamed = this.EvaluateNegatedClause(exp.car, cframe, env, globals);
				QueryClosure __self__ = this;
				int __threadId__ = 84;
				return out_Renamed.flatmap(new GenericInternalFunction(__self__, __threadId__, new object[] {exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchMarkerCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-element test on Keywords.m8954 as MatchSingleMarkerFrame.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.m8954))
				return cframe;
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateNegatedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Second level of the chain, again requiring a DollarDotSymbol form.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarDotSymbol)) != null)
				return this.EvaluateNegatedClauseList(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateNegatedClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Works as EvaluateClauseList does, but the head argument must satisfy
			// EvaluateDeferredClause, and an empty list fails.
			if ((object) exp != (object) Compound.nil)
			{
				Flowable out_Renamed = this.EvaluateDeferredClause(exp.car, cframe, env, globals);
				QueryClosure __self__ = this;
				int __threadId__ = 83;
				return out_Renamed.flatmap(new GenericInternalFunction(__self__, __threadId__, new object[] {exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchDeferredMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on the one-element list (z18909), returning the frame unchanged.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.z18909))
				return cframe;
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateDeferredClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarIdSymbol)) != null)
				return this.EvaluateDeferredClauseList(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateDeferredClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Final test of the chain: exactly one argument, equalp to Keywords.m8906.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.m8906))
				return cframe;
			else 
				return KStream.theEmptyStream;
		}
		public Flowable ExecuteAssertion(Environment env, Globals globals)
		{
			// Applies the value of AddSupportSymbol to a two-element list: the value of
			// SuppIThreadRunnableSymbol, followed by Keywords.m7988. Forcing all solutions makes
			// the call run now; its result is discarded.
			env.lookupVariable(SymbolCatalog.AddSupportSymbol).apply(env.lookupVariable(SymbolCatalog.SuppIThreadRunnableSymbol).cross(Compound.consFunc, Keywords.m7988.cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// ResolveQuery is evaluated before setVariable and reads the current
			// ResImplementsSymbol value, so that variable must already be bound. Its result then
			// replaces that value.
			return env.setVariable(SymbolCatalog.ResImplementsSymbol, this.ResolveQuery(env, globals));
		}
		public Flowable ResolveQuery(Environment env, Globals globals)
		{
			// Only the head of the stream held in ResImplementsSymbol is matched.
			Sexp expr_Renamed = env.lookupVariable(SymbolCatalog.ResImplementsSymbol).getHead();
			Flowable out_Renamed = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order. Only the first frame of the first matching clause is
			// adjoined to env, and later clauses are skipped once one matches.
			if ((object)(out_Renamed = this.EvaluateSegmentClause(expr_Renamed, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out_Renamed.getHead());
				// With S3 bound to the %implements arguments, this applies
				// PercentImplementsSymbol's value to S3 appended with one element. That element is
				// the result of applying PercentIdSymbol's value to the list (z18941).
				return env.lookupVariable(SymbolCatalog.PercentImplementsSymbol).apply(env.lookupVariable(SymbolCatalog.S3Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(Keywords.z18941.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((object)(out_Renamed = this.CheckEmptySegment(expr_Renamed, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out_Renamed.getHead());
				// Builds the same call as the first clause, but with S3 bound to the empty
				// segment; the result becomes the single argument of SegmentSymbol's value.
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentImplementsSymbol).apply(env.lookupVariable(SymbolCatalog.S3Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(Keywords.z18941.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((object)(out_Renamed = this.BindQueryResult(expr_Renamed, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out_Renamed.getHead());
				// BindQueryResult binds XSymbol to the expression, so this clause returns the
				// matched expression itself.
				return env.lookupVariable(SymbolCatalog.XSymbol);
			}
			else 
				return Globals.FALSE;
		}
		public Flowable BindQueryResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches any expression by binding XSymbol to it, with no test.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// The empty-segment clause of ResolveQuery: its body splices S3 as the %implements clause
		/// does, so S3 is bound here to the empty segment matched (unbound, the body stopped).
		/// </summary>
		public Flowable CheckEmptySegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an empty SegmentAtom; a non-segment or a non-empty segment gives the
			// empty stream.
			if ((object) expr is SegmentAtom && ((SegmentAtom) expr).isEmpty()) return cframe.addBinding(new Binding(SymbolCatalog.S3Symbol, expr));  
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Once a PercentImplementsSymbol form is recognized it always matches, since its
			// arguments are not tested.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImplementsSymbol)) != null)
				return this.EvaluateSegmentList(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S3 to a SegmentAtom running from the argument list to Compound.nil, which
			// covers all arguments; iseg is not read. For (%implements a b), S3 covers (a b).
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateSuccessFailure(Environment env, Globals globals)
		{
			Sexp expr_Renamed = env.lookupVariable(SymbolCatalog.ExtendsSymbol).getHead();
			Flowable out_Renamed = null;
			Frame cframe = PairFrame.nil;
			// Returns TRUE only when the ExtendsSymbol head is a DollarExtendsSymbol form that
			// yields a frame. ReturnFrame accepts anything, so every other case returns FALSE.
			if ((object)(out_Renamed = this.EvaluateAssertionClause(expr_Renamed, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out_Renamed.getHead());
				return Globals.TRUE;
			}
			else if ((object)(out_Renamed = this.ReturnFrame(expr_Renamed, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) out_Renamed.getHead());
				return Globals.FALSE;
			}
			else 
				return Globals.FALSE;
		}
		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches unconditionally, returning the incoming frame with no new binding.
			return cframe;
		}
		public Flowable EvaluateAssertionClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null)
				return this.EvaluateRepeatedClause(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateRepeatedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.CollectRepeatedClauses(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for a split point in the argument list. S1 is bound to a segment starting at
		/// iseg, and its end advances one element each time the remainder fails to match through
		/// EvaluateClauseSequence.
		/// </summary>
		public Flowable CollectRepeatedClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame t_cframe = cframe;
			Flowable otherwise = null;
			// The segment starts empty, with both start and end at iseg. setEnd later moves the
			// end of this same object, which was bound to S1.
			SegmentAtom t_segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, t_segment));
			while ((object) exp != (object) Compound.nil)
			{
				// Example with arguments (a b c): the remainder (a b c) is tried first with S1
				// empty. If it fails, exp becomes (b c) and S1 covers (a), and so on. The first
				// remainder that yields frames is returned, interleaved with a promise holding
				// exp, iseg and the frame without S1.
				if ((object)(otherwise = this.EvaluateClauseSequence(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					Flowable out_Renamed = otherwise;
					QueryClosure __self__ = this;
					int __threadId__ = 82;
					return out_Renamed.interleave(new GenericPromise(__self__, __threadId__, new object[] {exp, iseg, t_cframe, env, globals}));
				}
				exp = exp.cdr;
				t_segment.setEnd(exp);
			}
			// Reached only when exp is Compound.nil, so EvaluateClauseSequence returns the empty
			// stream here.
			return this.EvaluateClauseSequence(exp, cframe, env, globals);
		}
		public Flowable EvaluateClauseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list yields no frames. Otherwise the head goes through EvaluateFirstClause,
			// and each frame it produces is continued with the remaining elements via flatmap.
			if ((object) exp != (object) Compound.nil)
			{
				Flowable out_Renamed = this.EvaluateFirstClause(exp.car, cframe, env, globals);
				QueryClosure __self__ = this;
				int __threadId__ = 81;
				return out_Renamed.flatmap(new GenericInternalFunction(__self__, __threadId__, new object[] {exp.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateCollectedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindCollectedSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindCollectedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the whole argument list, from exp to Compound.nil, just as
			// BindSegmentAtom does for S3.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame t_cframe = cframe;
			Flowable out_Renamed = null; 
			// EvaluateAnd supplies the first alternatives; the promise keeps the original
			// expression and frame so it can supply further ones.
			out_Renamed = this.EvaluateAnd(exp, cframe, env, globals);
			Flowable stream = out_Renamed;
			QueryClosure __self__ = this;
			int __threadId__ = 80;
			return stream.interleave(new GenericPromise(__self__, __threadId__, new object[] {exp, t_cframe, env, globals}));
		}
		public Flowable EvaluateRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateCheckedClause(exp, cframe, env, globals);
		}
		public Flowable EvaluateCheckedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a DollarIdSymbol form and hands its arguments to MatchFinalMarker.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarIdSymbol)) != null)
				return this.MatchFinalMarker(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchFinalMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on the one-element list (m8912), returning the frame unchanged.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.m8912))
				return cframe;
			else 
				return KStream.theEmptyStream;
		}
	}
	
}
