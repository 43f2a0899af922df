
    /*
     * Rewrites a matched expression only when it is a CallPattern call with exactly two arguments.
     * apply matches the closure's arguments against AddItemsPattern, EvaluateNestedEnumeration
     * takes the head of that binding, and MatchFunctorExpression with BindPairArguments builds a
     * fresh frame binding SymbolB and SymbolP. That frame is adjoined to the environment, and
     * ForceNestedEnumeration, after forcing AddSupport on SuppArrayEnumerator, reads SymbolP back
     * to build a NewExpression. Any other shape makes the matcher return KStream.theEmptyStream
     * and falls through to ResolveNestedNilFrame, which hands back the empty frame it is given, so
     * the result is Compound.nil unless that frame is the empty stream, when Globals.FALSE is
     * returned.
     */
    namespace Zenletia.JLCA.Maps
    {
    /// <summary>
    /// Rule closure for the nested form. When the matched expression is a CallPattern call with two
    /// arguments, it builds an enumerator extended with the elements read from the second argument.
    /// </summary>
    public class com_ms_wfc_util_ArrayEnumerator_ArrayEnumerator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
      /// <summary>
      /// The base class keeps this environment; apply uses it, as the inherited env, to match the
      /// arguments.
      /// </summary>
      public com_ms_wfc_util_ArrayEnumerator_ArrayEnumerator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
              Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
              
              // EvaluateNestedEnumeration looks AddItemsPattern up in callEnv, so the match must
              // leave that variable bound there.
              callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(  Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern , args,env);
              return EvaluateNestedEnumeration(callEnv,globals);
            }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
               // Only the head of the value bound to AddItemsPattern is examined; the rest of that
               // value plays no part in the match.
               Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern).getHead();
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
               // Starting from the empty PairFrame means the frame built on a match holds just the
               // two argument bindings and nothing carried over.
               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((ret = (MatchFunctorExpression(expr , cframe , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Pushing the frame makes SymbolP visible to ForceNestedEnumeration.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			return ForceNestedEnumeration(env,globals);
		} else if ((ret = (ResolveNestedNilFrame(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			// This empty list is returned for expressions of another shape; Globals.FALSE comes
			// back only if both frame sources yield the empty stream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
               }
       
      /// <summary>
      /// Returns its frame argument unchanged, so with PairFrame.nil as input it gives the empty
      /// frame and adds no bindings for the fallback.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNestedNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
       
      /// <summary>
      /// Reads SymbolP from env, so it needs the frame from BindPairArguments already adjoined; the
      /// same AddSupport call as the plain form is forced and discarded before the NewExpression is
      /// assembled.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNestedEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
       env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddSupport).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SuppArrayEnumerator).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
       // Computes NewExpression(Call(Dot(Id(GetSupportClassName()),
       // EmptyMap.Value), Param(Arrow(SymbolP)))). The first
       // Call argument is the same value the plain form builds. Every argument list is
       // made with cross(consFunc, nil).
       return env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.NewExpression).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Call).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Dot).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Id).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.GetSupportClassName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.Mappings.EmptyMap.Value.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Param).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Arrow).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SymbolP).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); } 
         /// <summary>
         /// On a match the head is dropped and only the cdr, the argument list, is passed on with
         /// the caller's frame; a mismatch returns the empty stream so the nil-frame branch is
         /// tried.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    	// A null result from wfeFunctorCheckExpression means the head did not match CallPattern.
    	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , Zenletia.JLCA.Maps.Mappings.FormatPatterns.CallPattern ))!=null) return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env ,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	// Exactly two arguments are required. For (CallPattern a b) the list is (a b), so
	// SymbolB binds to a and SymbolP binds to b. One or three arguments bind
	// nothing.
	if (exp.Length() == 2) {
		// The first argument is cast to Flowable and bound to SymbolB; addBinding's result is
		// assigned back to cframe, and the next binding is added to that result.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SymbolB ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		// Advancing to the cdr makes the second argument the car for the SymbolP binding.
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SymbolP ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		// After two steps exp is the empty rest of the list; the frame with both bindings is
		// returned as the match result that EvaluateNestedEnumeration adjoins.
		exp = exp.cdr;
		return cframe;
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    }
    }
