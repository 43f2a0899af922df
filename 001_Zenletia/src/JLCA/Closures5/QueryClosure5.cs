/*
 * Four closure bodies share this one type, and the id given at construction picks which one runs.
 * apply switches on that id: 1 applies AddConflictScope, 2 applies CloseConflictScopeManager, 3
 * compares HasConflictsManager's answer with ZeroInteger, and 0 accepts only the list
 * (ZeroInteger). Ids 1 to 3 each first write a forced debug line built by string-append from a
 * query atom. Each then applies a procedure looked up in the environment to a one-element list
 * holding the StManagerSymbol value. When arguments are rejected, apply falls back on the calling
 * expression: it returns the empty stream, returns the symbol, or throws.
 */
namespace Zenletia.JLCA.Closures5
{
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using List = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    public class QueryClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// This is the callback for the ifinternalfunction built in ExecuteAssert with labels 3114
        /// and 3113. Label 3113 gives Globals.TRUE and 3114 gives Globals.FALSE. Any other label
        /// leaves retVal null, so null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            switch (label)
            {
                case 3113:
                    retVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 3114:
                    retVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
            } return retVal;
        }

		/// <summary>
		/// Runs for closure id 3, after apply has checked that there are no arguments. The env it
		/// receives is already the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAssert(Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
		   // cross onto nil builds the one-element list (HasConflictsQuery), which goes to
		   // string-append. That result is listed again for write-debug. The stream's value is
		   // dropped, and forceAllSolutions runs it to the end before the manager is consulted.
		   env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.HasConflictsQuery).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).forceAllSolutions();
		   // Read inside out: (StManager value) goes to has-conflicts-manager, and its result r is
		   // paired as (r ZeroInteger) for equal. flatmap sends each equal result through an
		   // ifinternalfunction that calls back into ifmethod. The TRUE or FALSE it yields is
		   // listed and passed to write-debug, whose stream is returned. Every call here passes
		   // null as the expression argument.
		   return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.HasConflictsManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
)QueryAtoms.ZeroInteger).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3114, 3113, ((Zenletia.Kablok.Runtime.utils.Ifable)this), env, globals)))
.cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
, globals);
}

		/// <summary>
		/// Runs for closure id 2. It logs AddConflictScopeQuery, the same atom ExecuteQuery logs,
		/// before closing the scope.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRetract(Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
		   // This is the same debug write as in ExecuteQuery, forced to completion before the
		   // close call below.
		   env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.AddConflictScopeQuery).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).forceAllSolutions();
		   // Applies close-conflict-scope-manager to the one-element list holding the StManager
		   // value and returns its stream unchanged.
		   return env.lookupVariable(SymbolTableAtoms.CloseConflictScopeManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

		/// <summary>
		/// Runs for closure id 1 with the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
		   // The logging stream is forced here, ahead of the add call, so that step finishes
		   // first.
		   env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.AddConflictScopeQuery).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)null, globals).forceAllSolutions();
		   // Applies add-conflict-scope to (StManager value). Unlike ExecuteAssert, nothing is
		   // compared, and the stream is returned as is.
		   return env.lookupVariable(SymbolTableAtoms.AddConflictScopeSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable
)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

		/// <summary>
		/// Argument matcher for closure id 0: it succeeds only for a list of exactly one element
		/// equal to ZeroInteger. Example: (ZeroInteger) passes and yields PairFrame.nil. () fails
		/// the first test and (ZeroInteger ZeroInteger) fails the cdr test; both give
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PairFrame.nil is the success value, since the pattern is a constant with no
            // variables to bind.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame retVal = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test comes first, so cdr and car are never read from the empty list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.ZeroInteger))
                return retVal;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

		/// <summary>
		/// Body for closure id 0 once MatchPattern succeeds. It ignores its environment and returns
		/// the EmptyString atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SuccessResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return QueryAtoms.EmptyString;
        }

        /// <summary>
        /// Selects the body that apply runs: 0 match, 1 add scope, 2 close scope, 3 conflict test.
        /// Any other value matches no case.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The environment goes to the base class. globals is not stored, because apply and each
        /// body receive their own.
        /// </summary>
        public QueryClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
		
        /// <summary>
        /// Entry point for calls: args is the argument list, and exp is the calling expression,
        /// which is used only when the arguments are rejected.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            // retVal is the answer. ret records the match result and holds theEmptyStream when the
            // arguments are rejected.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (closureid)
            {
                case 3:
                    // Ids 1 to 3 take no arguments. A non-empty args sets ret to the empty stream
                    // and leads to the fallback below.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The body runs in env, an inherited member rather than a parameter,
                        // adjoined with the head of PairFrame.nil. Case 0 does the same with the
                        // frame its matcher returns.
                        retVal = this.ExecuteAssert(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead())), globals);
                    }
                    else
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retVal = this.ExecuteRetract(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead())), globals);
                    }
                    else
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retVal = this.ExecuteQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead())), globals);
                    }
                    else
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    // Case 0 uses MatchPattern instead of a nil test. On success, the head of the
                    // returned frame is adjoined just as in the other cases.
                    ret = this.MatchPattern(args, env, globals);
                    if (ret != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        retVal = this.SuccessResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead())), globals);
                    break;
            }
            // Fallback for rejected arguments. CallXOperatorSymbol is compared by reference before
            // the type test, so it gives the empty stream even if it is a SymbolAtom. Any other
            // SymbolAtom is returned itself, and anything else throws, with "Out of the language"
            // when exp is null. Example: id 0 with args (ZeroInteger ZeroInteger) and a symbol s
            // as exp returns s.
            if (ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    retVal = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            // For an id outside 0 to 3, neither ret nor retVal is set, so null is returned without
            // reaching the fallback.
            return retVal;
        }

    }
}
