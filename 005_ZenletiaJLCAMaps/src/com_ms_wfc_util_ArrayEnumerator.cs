
    /*
     * Matches the closure's call arguments against AddItemsPattern in the environment captured at
     * construction, then takes the head of the value bound to that pattern as the expression to
     * rewrite. Both frame resolvers return the frame they are handed, so as long as PairFrame.nil
     * is not the same object as KStream.theEmptyStream the first branch runs. In that branch an
     * empty frame is adjoined and ForceEnumeration forces AddSupport on SuppArrayEnumerator before
     * returning a Dot of the support class identifier and EmptyMap.Value. The Compound.nil and
     * Globals.FALSE results are reached only when a resolver yields the empty stream.
     */
    namespace Zenletia.JLCA.Maps
    {
    public class com_ms_wfc_util_ArrayEnumerator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
      /// <summary>
      /// The environment passed here is kept by the base class; apply reads it back as env when it
      /// matches the arguments.
      /// </summary>
      public com_ms_wfc_util_ArrayEnumerator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
              Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
              
              // Here env is the inherited captured environment, not a parameter;
              // EvaluateEnumeration relies on callEnv binding AddItemsPattern, because it looks
              // that variable up and takes its head.
              callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(  Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern , args,env);
              return EvaluateEnumeration(callEnv,globals);
            }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
               Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern).getHead();
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// The returned value is compared with KStream.theEmptyStream by reference, so this
		// identity test alone decides between forcing the rewrite and trying the fallbacks.
		if ((ret = (ResolveInitialFrame(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			return ForceEnumeration(env,globals);
		} else if ((ret = (ResolveNilFrame(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			// Compound.nil, the empty list, marks a handled expression with no rewrite, while
			// Globals.FALSE below is returned when neither resolver yields a frame.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
               }
       
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
       
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
       // forceAllSolutions evaluates the whole AddSupport stream at once and its value is dropped,
       // so this call is kept for what evaluating it does and must come before the returned
       // expression is built.
       env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddSupport).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SuppArrayEnumerator).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
       // Computes Dot(Id(GetSupportClassName()), EmptyMap.Value).
       // x.cross(consFunc, nil) makes the one-element list (x), and a.cross(consFunc, (b)) makes
       // (a b).
       return env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Dot).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.Id).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.GetSupportClassName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.Mappings.EmptyMap.Value.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); } 
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveInitialFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
    }
    }
