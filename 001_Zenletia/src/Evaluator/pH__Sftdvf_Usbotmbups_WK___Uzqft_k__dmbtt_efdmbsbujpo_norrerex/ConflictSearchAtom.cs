namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {
    /// <summary>
    /// The three searches a class's pre-process runs before its body is pre-processed (PatternClosure
    /// RunMatcherProgram): 0 search-conflict-with-callback (name, the parent's complete name),
    /// 1 servlet-find-token (modifiers), 2 search-conflict-names (class body, name). No file of the
    /// first commit defines them; they are written from that caller (it passes these arguments,
    /// forces each call and drops its value) and the rules beside them, in the plainest way those
    /// allow, and change no state:
    /// - the conflict searches use the symbol table's conflict query the way the method-declaration
    ///   rules do (st+add-conflict-scope, st+has-conflicts?, st+close-conflict-scope, as Closures5
    ///   defines them) and answer its flag; the conflict lists (*properties-conflicts*,
    ///   *method-modifiers-conflicts*) that resolve-conflicts works through are filled by the
    ///   method-declaration rules during pre-process-object, so these searches push nothing on them.
    ///   search-conflict-with-callback asks only for a class whose parent is the callback class
    ///   (the module's com-ms-dll-callback-handle test, here on the complete name it is given).
    /// - servlet-find-token answers whether the modifiers hold the ($jsp) token, the one token the
    ///   module finds among a class's modifiers (QueryClosure.14); *is-servlet?*, *servlet-class*
    ///   and *is-jsp-class* are set by the translation rules of the class (QueryClosure.6, .14).
    /// Each call is written to the debug log as (name arguments...).
    /// Thin evidence: nothing in the repository shows what these searches record.
    /// </summary>
    public class ConflictSearchAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallbackClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.dll.Callback");

        private int closureid = 0;

        public ConflictSearchAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Labels of the if pair in SearchCallbackConflict: a callback parent is searched (1), any
        /// other parent answers FALSE (0).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 1:
                    result = this.SearchConflictScope(env, globals);
                    break;
            }
            return result;
        }

        /// <summary>
        /// 0 binds Name and Parent, 1 Modifiers, 2 ClassBody and Name; a failed match ends as in
        /// the module's other closures.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                case 0:
                    frames = this.BindArguments(args, SymbolCatalog.NameSymbol, SymbolCatalog.ParentSymbol);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.SearchCallbackConflict(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    break;
                case 1:
                    frames = this.BindArguments(args, SymbolCatalog.ModifiersSymbol, null);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.FindServletToken(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    break;
                case 2:
                    frames = this.BindArguments(args, SymbolCatalog.ClassBodySymbol, SymbolCatalog.NameSymbol);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.SearchConflictNames(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    break;
            }
            if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Matches a list of exactly one element (second null) or two, binding them to first and
        /// second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom first, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom second)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() != (second == null ? 1 : 2))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(first, exp.car));
            if (second != null)
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(second, exp.cdr.car));
            return frame;
        }

        /// <summary>
        /// Writes (name arguments...) to the debug log.
        /// </summary>
        public void WriteCall(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom name, Zenletia.Kablok.Runtime.evaluator.streams.Flowable arguments, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.WriteDebugSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, arguments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
        }

        /// <summary>
        /// Opens a conflict scope, answers whether the symbol table has conflicts, and closes the
        /// scope again, in the order RuleClosure3 of the method declarations uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchConflictScope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.AddConflictScopeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp found = env.lookupVariable(SymbolCatalog.HasConflictsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
            env.lookupVariable(SymbolCatalog.CloseConflictScopeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            return found;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchCallbackConflict(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            WriteCall(SymbolCatalog.SearchConflictWithCallbackSymbol, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ParentSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), env, globals);
            return env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.ParentSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CallbackClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1, 0, this, env, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindServletToken(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            WriteCall(SymbolCatalog.ServletFindTokenSymbol, env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env, globals);
            return env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.JspSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchConflictNames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            WriteCall(SymbolCatalog.SearchConflictNamesSymbol, env.lookupVariable(SymbolCatalog.ClassBodySymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), env, globals);
            return SearchConflictScope(env, globals);
        }
    }
}
