using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	/// <summary>
	/// Symbols of this module. A field's meaning is its string. The spelled ones on the path of
	/// is-dotnet-non-virtual-method (TemplateClosure) are names that Evaluator/Symbols/SymbolCatalog.cs,
	/// a spelled list of this module's names (with is-dotnet-non-virtual-method, *dotnet-symbol-table*,
	/// get-left-side, %variable, ...), holds; the comment on each gives the role that picks it.
	/// The loader binds closure 0 under z150623, 1 under z150847 and 4 under z150987; their argument
	/// patterns are those of the three functions that name list holds and the method rules call
	/// (method RuleClosure 1026, 1014 and RuleClosure2's DefineBindings): catch-set-get-is-methods (nine:
	/// new-name new-mods type new-params params body override-mod header footer),
	/// catch-add-remove-methods (seven: new-name params new-mods body override-mod header footer,
	/// sharing six fields with closure 0) and get-parent-method-handle&amp;modifier (four, the last
	/// params). z150623 and the globals, tags, messages and constants on closure 0's path are
	/// spelled from that name list, each by the role its call shows, matched to the same call in
	/// the method rules (nfuipe_efdmbsbujpo RuleClosure, RuleClosure2, RuleClosure3.RunAllSolutions/SetGetPropertyForms):
	/// - the profiling steps (if *is-profiling?* and *is-profiling-get-set?*, start-block /
	///   finish-block on *profiler* with the head as (format () "~A" ...) prints it, the functor
	///   joined by string), as the other modules' same steps;
	/// - the guard (not (null? *current-class-ref*)) and (is-property-candidate? (string->numbers
	///   new-name) #t), the method pre-process's own call (RuleClosure2 1098);
	/// - the record (gethash (string-append *current-class-name* "." (-> *current-method*
	///   property-name)) *property-table*), the key the pre-process puts (1083/1089): no_prop, or
	///   (epair mods type get? set?) as compare-properties-and-merge and build-property take it;
	///   a no_prop accessor of a user-control class (-> *current-class* user-control-class, the
	///   class object's flag) outside an interface gets the pre-process's warning form
	///   ((-> *statements-control* add-pre-stats) (print-warning logm-...-1209));
	/// - the accessor's part: the body, or (segment (%nothing)) for a member without one (in an
	///   interface, %abstract or %extern), then (%embedded-comments (segment header pre-stats)
	///   footer) as RuleClosure3.SetGetPropertyForms builds a mapped property's accessor; the pre-stats are those
	///   apply-changes of *statements-control* puts before a (%null-statement) in its (%temp-block
	///   ...); a setter's body through change-var-name, its ($param type name) renamed to "value"
	///   (as 3.8 does), and "value_Renamed" back to "value"; its type the new parameter's type of
	///   (%variable name type), else (-> (get-type (segment-first params))) as RuleClosure does;
	/// - the modifiers: in an interface, (%new-modifier) and the modifiers less %internal when
	///   st+get-method-handle finds the member in the parent named by (-> *current-interface*
	///   interface-extends) = ($extends ($id parent)), else none (the method rules' 1001-1004 and
	///   EvaluateOrMatch, RuleClosure.EvaluateConditionalAndRuleBody); otherwise the override modifier and the modifiers: as
	///   they stand for %abstract, with %virtual dropped for %static, else %virtual added when
	///   neither it, an override nor %private is there (segment-includes?, segment-minus,
	///   segment-flatten, empty-segment?); %virtual dropped in a class st+is-final? answers for
	///   (RuleClosure3 1140, globals.RuleClosure3.cs);
	/// - the getter (property-classification "get" or "is", the pre-process's EvaluateBranch) fills
	///   the record's get slot, a setter its set slot; (puthash key *property-table* record), and
	///   the key added once to *property-declarations*, which build-property (class-declaration
	///   functions RuleClosure2) turns into (%property mods name type (%args) (%get-property ...)
	///   (%set-property ...)) at the class's end. st+get-property-of-class and m50752 are the
	///   closure's look-up of the other accessor, whose answer nothing reads.
	/// Thin evidence: %static and %private (the two modifiers left for the two tests; which is
	/// which is chosen by the numbering of first use, branches before conditions as in the rest
	/// of the closure); %nothing (the tag left for a body-less accessor; %args goes to closure 1's
	/// event form). The locals keep their own names.
	/// The name list holds 168 names, as many as this holder's fields, each field one name. Of the
	/// 82 names no field held, the 29 that are no clause's local name are the 29 globals, tags and
	/// functions closures 1 and 4 read, each spelled by the role its call shows:
	/// - closure 4, get-parent-method-handle&amp;modifier (old-handle class-handle method-name
	///   params), which RuleClosure2's DefineBindings calls with 0 and keeps as the parent method:
	///   the method of that name and params in the class (st+get-method-handle, as closure 1 calls
	///   it); with none, one not of the user's code (st+is-from-user?) or a private one (its access,
	///   st+get-access-modifier-id of st+get-type-modifiers as DefineBindings reads the parent's,
	///   equal to access-private; -1 for none, the method rules' start value) it answers the handle
	///   it was given, else it asks again of the parent of that method's class, named by
	///   (-&gt; (st+get-parent (st+get-type-handle (get-left-side (st+get-complete-name h))))
	///   get-handle), as RelationClosure and the class-declaration functions name a class from a
	///   member's complete name and st+get-parent answers the class object: the topmost method of
	///   the user's code that the method overrides;
	/// - closure 1, catch-add-remove-methods: the name's characters (string-&gt;numbers) matched as
	///   add or remove, O or o, n, and a letter from A to Z (&gt;= and &lt;=) or the one other code
	///   the constants hold; the event's name the rest of the letters (string of map-segment
	///   integer-&gt;char); the class of the other accessor (st+get-event-of-class, the one function
	///   of the list taking a class handle and a name, as closure 0 asks st+get-property-of-class)
	///   compared with the class and 0; the modifiers as closure 0's, with %override when the other
	///   accessor is in a parent; the event (%event mods name (%id "EventHandler") (%args)
	///   (%add-event ...) (%remove-event ...)): the method's own part its body with the parameter
	///   renamed to value (change-var-name, rename-if-needed with method-name as RuleClosure3.SetGetPropertyForms
	///   calls it), %nothing in an interface or when abstract; the other accessor's part empty
	///   when that accessor is in the class (ins-user-event-decl joins the two) or in an
	///   interface, (%seq) when it is nowhere, and (%seq (%+= (%dot (-&gt; ($super)) name)
	///   (%id "value"))) (%-= for remove) when the method overrides or that accessor is in a
	///   parent; the event's name "Disposed" for "Dispose" in a class that implements
	///   (st+implements?, st+get-type-handle-complete) com.ms.wfc.core.IComponent; the event put in
	///   *event-declarations* through ins-user-event-decl (its two arguments as the sibling
	///   module's fourth clause binds them), which the class rules emit at the class's end.
	/// Thin evidence: st+get-type-handle for closure 4 and st+get-type-handle-complete for closure 1
	/// (the two left for the two look-ups, chosen by the same call elsewhere: RelationClosure's
	/// (st+get-type-handle (get-left-side ...)), Evaluation RuleClosure5's (st+implements? h
	/// (st+get-type-handle-complete name))); &gt;= and &lt;= (either pairing with 65 and 90 tests
	/// the same). m50906 is also closure 4's third parameter (a local of the same name). The other
	/// 53 fields keep their own names: 51 are the clauses' locals (their parameters, matched parts
	/// and defined values), m51018 and z151035 are read nowhere.
	/// </summary>
	public class SymbolCatalog
	{
		public static SymbolAtom m50626 = SymbolTable.getSymbol("start-block");
		public static SymbolAtom m50630 = SymbolTable.getSymbol("format");
		public static SymbolAtom m50632 = SymbolTable.getSymbol("m50632");
		public static SymbolAtom m50634 = SymbolTable.getSymbol("m50634");
		public static SymbolAtom m50636 = SymbolTable.getSymbol("m50636");
		public static SymbolAtom m50638 = SymbolTable.getSymbol("m50638");
		public static SymbolAtom m50640 = SymbolTable.getSymbol("m50640");
		public static SymbolAtom m50676 = SymbolTable.getSymbol("m50676");
		public static SymbolAtom m50680 = SymbolTable.getSymbol("string");
		public static SymbolAtom m50684 = SymbolTable.getSymbol("*is-profiling?*");
		public static SymbolAtom m50688 = SymbolTable.getSymbol("gethash");
		public static SymbolAtom m50690 = SymbolTable.getSymbol("*current-class-name*");
		public static SymbolAtom m50692 = SymbolTable.getSymbol("property-name");
		public static SymbolAtom m50694 = SymbolTable.getSymbol("*property-table*");
		public static SymbolAtom m50700 = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom m50702 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom m50704 = SymbolTable.getSymbol("user-control-class");
		public static SymbolAtom m50706 = SymbolTable.getSymbol("*inside-interface*");
		public static SymbolAtom m50708 = SymbolTable.getSymbol("m50708");
		public static SymbolAtom m50710 = SymbolTable.getSymbol("m50710");
		public static SymbolAtom m50720 = SymbolTable.getSymbol("%abstract");
		public static SymbolAtom m50722 = SymbolTable.getSymbol("m50722");
		public static SymbolAtom m50724 = SymbolTable.getSymbol("%null-statement");
		// closure 0 compares the table's 1/0/-1 answer with 0, closure 1 a parameter's type with a primitive node, ClosureDispatchAtom.PartBindingsAndDispatch a handle with 0.
		public static SymbolAtom m50730 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom m50736 = SymbolTable.getSymbol("m50736");
		public static SymbolAtom m50746 = SymbolTable.getSymbol("m50746");
		public static SymbolAtom m50752 = SymbolTable.getSymbol("m50752");
		public static SymbolAtom m50754 = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom m50760 = SymbolTable.getSymbol("m50760");
		public static SymbolAtom m50762 = SymbolTable.getSymbol("%virtual");
		public static SymbolAtom m50764 = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom m50768 = SymbolTable.getSymbol("%static");
		public static SymbolAtom m50770 = SymbolTable.getSymbol("%internal");
		public static SymbolAtom m50774 = SymbolTable.getSymbol("interface-extends");
		public static SymbolAtom m50776 = SymbolTable.getSymbol("m50776");
		public static SymbolAtom m50782 = SymbolTable.getSymbol("$extends");
		public static SymbolAtom m50786 = SymbolTable.getSymbol("puthash");
		public static SymbolAtom m50788 = SymbolTable.getSymbol("m50788");
		public static SymbolAtom m50790 = SymbolTable.getSymbol("m50790");
		public static SymbolAtom m50794 = SymbolTable.getSymbol("m50794");
		// closure 1 matches a mapped parameter; the maps write new parameters as (%variable (%byval) (%var name) type).
		public static SymbolAtom m50798 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom m50800 = SymbolTable.getSymbol("m50800");
		public static SymbolAtom m50804 = SymbolTable.getSymbol("->");
		public static SymbolAtom m50806 = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom m50816 = SymbolTable.getSymbol("m50816");
		public static SymbolAtom m50820 = SymbolTable.getSymbol("$param");
		public static SymbolAtom m50822 = SymbolTable.getSymbol("m50822");
		public static SymbolAtom m50832 = SymbolTable.getSymbol("m50832");
		public static SymbolAtom m50838 = SymbolTable.getSymbol("property-classification");
		public static SymbolAtom m50842 = SymbolTable.getSymbol("string->numbers");
		public static SymbolAtom m50844 = SymbolTable.getSymbol("finish-block");
		public static SymbolAtom m50860 = SymbolTable.getSymbol("m50860");
		public static SymbolAtom m50882 = SymbolTable.getSymbol("m50882");
		public static SymbolAtom m50888 = SymbolTable.getSymbol("m50888");
		public static SymbolAtom m50892 = SymbolTable.getSymbol("m50892");
		public static SymbolAtom m50894 = SymbolTable.getSymbol("%override");
		public static SymbolAtom m50898 = SymbolTable.getSymbol("ins-user-event-decl");
		public static SymbolAtom m50900 = SymbolTable.getSymbol("rename-if-needed");
		public static SymbolAtom m50902 = SymbolTable.getSymbol("st+implements?");
		public static SymbolAtom m50906 = SymbolTable.getSymbol("method-name");
		public static SymbolAtom m50910 = SymbolTable.getSymbol("%add-event");
		public static SymbolAtom m50912 = SymbolTable.getSymbol("%+=");
		public static SymbolAtom m50914 = SymbolTable.getSymbol("$super");
		public static SymbolAtom m50960 = SymbolTable.getSymbol("m50960");
		public static SymbolAtom m50992 = SymbolTable.getSymbol("m50992");
		public static SymbolAtom m50994 = SymbolTable.getSymbol("st+get-access-modifier-id");
		public static SymbolAtom m50998 = SymbolTable.getSymbol("st+get-type-handle");
		public static SymbolAtom m51000 = SymbolTable.getSymbol("st+get-complete-name");
		public static SymbolAtom m51006 = SymbolTable.getSymbol("st+is-from-user?");
		// turns the left side (the source class name) into the migrated class name the .NET table knows (class-declaration functions, SpecialFormClosure 4).
		public static SymbolAtom m51012 = SymbolTable.getSymbol("get-migrated-class-name");
		// closure 0's second argument, the caller's NewMapName.
		public static SymbolAtom m51014 = SymbolTable.getSymbol("dotnet-method-name");
		public static SymbolAtom m51018 = SymbolTable.getSymbol("m51018");
		// closure 1 compares a parameter's type with these ten nullary nodes (m51074 down to m51056) and
		// answers the .NET name beside each in Builtins (z151073 down to z151055): the ten primitive tags
		// of that list, each paired with the module's type-name constant of the same type.
		public static SymbolAtom m51056 = SymbolTable.getSymbol("%void");
		public static SymbolAtom m51058 = SymbolTable.getSymbol("%float");
		public static SymbolAtom m51060 = SymbolTable.getSymbol("%double");
		public static SymbolAtom m51062 = SymbolTable.getSymbol("%char");
		public static SymbolAtom m51064 = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom m51066 = SymbolTable.getSymbol("%sbyte");
		public static SymbolAtom m51068 = SymbolTable.getSymbol("%byte");
		public static SymbolAtom m51070 = SymbolTable.getSymbol("%short");
		public static SymbolAtom m51072 = SymbolTable.getSymbol("%long");
		public static SymbolAtom m51074 = SymbolTable.getSymbol("%integer");
		// closure 0's third argument, the caller's NewMapParams or an empty segment.
		public static SymbolAtom m51078 = SymbolTable.getSymbol("dotnet-method-params");
		// closure 0's fourth argument, the caller's "property"/"method" marker.
		public static SymbolAtom m51082 = SymbolTable.getSymbol("property-or-method?");
		public static SymbolAtom m51086 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z150623 = SymbolTable.getSymbol("catch-set-get-is-methods");
		public static SymbolAtom z150627 = SymbolTable.getSymbol("*profiler*");
		public static SymbolAtom z150633 = SymbolTable.getSymbol("z150633");
		public static SymbolAtom z150635 = SymbolTable.getSymbol("z150635");
		public static SymbolAtom z150637 = SymbolTable.getSymbol("z150637");
		public static SymbolAtom z150639 = SymbolTable.getSymbol("z150639");
		public static SymbolAtom z150665 = SymbolTable.getSymbol("z150665");
		public static SymbolAtom z150681 = SymbolTable.getSymbol("z150681");
		public static SymbolAtom z150683 = SymbolTable.getSymbol("*is-profiling-get-set?*");
		public static SymbolAtom z150685 = SymbolTable.getSymbol("z150685");
		public static SymbolAtom z150687 = SymbolTable.getSymbol("z150687");
		// closure 0 joins class, ".", method name and parameter texts into one name string (IsVirtualMethod reads "Class.Method ParamType ..."); the same call with "." in ClosureDispatchAtom.Run2Definitions/SegmentAndBranchMatchers.
		public static SymbolAtom z150689 = SymbolTable.getSymbol("string-append");
		public static SymbolAtom z150693 = SymbolTable.getSymbol("*current-method*");
		public static SymbolAtom z150697 = SymbolTable.getSymbol("no_prop");
		public static SymbolAtom z150701 = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom z150703 = SymbolTable.getSymbol("logm-method-not-converted-to-property-1209");
		public static SymbolAtom z150705 = SymbolTable.getSymbol("*current-class*");
		public static SymbolAtom z150707 = SymbolTable.getSymbol("z150707");
		public static SymbolAtom z150709 = SymbolTable.getSymbol("z150709");
		public static SymbolAtom z150713 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z150715 = SymbolTable.getSymbol("z150715");
		public static SymbolAtom z150719 = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom z150721 = SymbolTable.getSymbol("%extern");
		public static SymbolAtom z150723 = SymbolTable.getSymbol("apply-changes");
		public static SymbolAtom z150725 = SymbolTable.getSymbol("z150725");
		public static SymbolAtom z150749 = SymbolTable.getSymbol("%temp-block");
		public static SymbolAtom z150751 = SymbolTable.getSymbol("segment");
		public static SymbolAtom z150753 = SymbolTable.getSymbol("st+get-property-of-class");
		public static SymbolAtom z150755 = SymbolTable.getSymbol("*current-class-ref*");
		public static SymbolAtom z150761 = SymbolTable.getSymbol("segment-flatten");
		public static SymbolAtom z150763 = SymbolTable.getSymbol("%private");
		public static SymbolAtom z150765 = SymbolTable.getSymbol("segment-minus");
		public static SymbolAtom z150769 = SymbolTable.getSymbol("%new-modifier");
		public static SymbolAtom z150771 = SymbolTable.getSymbol("st+get-method-handle");
		public static SymbolAtom z150775 = SymbolTable.getSymbol("*current-interface*");
		public static SymbolAtom z150779 = SymbolTable.getSymbol("$id");
		public static SymbolAtom z150785 = SymbolTable.getSymbol("st+is-final?");
		public static SymbolAtom z150789 = SymbolTable.getSymbol("%nothing");
		public static SymbolAtom z150795 = SymbolTable.getSymbol("z150795");
		public static SymbolAtom z150805 = SymbolTable.getSymbol("get-type");
		public static SymbolAtom z150807 = SymbolTable.getSymbol("change-var-name");
		public static SymbolAtom z150815 = SymbolTable.getSymbol("z150815");
		public static SymbolAtom z150817 = SymbolTable.getSymbol("z150817");
		public static SymbolAtom z150835 = SymbolTable.getSymbol("%embedded-comments");
		public static SymbolAtom z150839 = SymbolTable.getSymbol("*property-declarations*");
		public static SymbolAtom z150841 = SymbolTable.getSymbol("is-property-candidate?");
		public static SymbolAtom z150843 = SymbolTable.getSymbol("null?");
		public static SymbolAtom z150847 = SymbolTable.getSymbol("catch-add-remove-methods");
		public static SymbolAtom z150851 = SymbolTable.getSymbol("z150851");
		public static SymbolAtom z150863 = SymbolTable.getSymbol("<=");
		public static SymbolAtom z150865 = SymbolTable.getSymbol(">=");
		public static SymbolAtom z150873 = SymbolTable.getSymbol("z150873");
		// applied to (closure 1, the parameters); its result is appended, as the method-declaration rules' (map-segment closure Params) is.
		public static SymbolAtom z150883 = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom z150885 = SymbolTable.getSymbol("integer->char");
		public static SymbolAtom z150889 = SymbolTable.getSymbol("st+get-event-of-class");
		public static SymbolAtom z150891 = SymbolTable.getSymbol("z150891");
		public static SymbolAtom z150893 = SymbolTable.getSymbol("z150893");
		public static SymbolAtom z150897 = SymbolTable.getSymbol("*event-declarations*");
		public static SymbolAtom z150899 = SymbolTable.getSymbol("%event");
		public static SymbolAtom z150903 = SymbolTable.getSymbol("st+get-type-handle-complete");
		// a class type in a mapped parameter, e.g. (%id "System.Object") in 003's maps; ClosureDispatchAtom.Run2Definitions and .cs build (%id <string>) with it.
		public static SymbolAtom z150907 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z150909 = SymbolTable.getSymbol("%args");
		public static SymbolAtom z150911 = SymbolTable.getSymbol("%seq");
		public static SymbolAtom z150913 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z150917 = SymbolTable.getSymbol("%remove-event");
		public static SymbolAtom z150957 = SymbolTable.getSymbol("z150957");
		public static SymbolAtom z150959 = SymbolTable.getSymbol("z150959");
		public static SymbolAtom z150981 = SymbolTable.getSymbol("%-=");
		public static SymbolAtom z150987 = SymbolTable.getSymbol("get-parent-method-handle&modifier");
		public static SymbolAtom z150991 = SymbolTable.getSymbol("z150991");
		public static SymbolAtom z150993 = SymbolTable.getSymbol("z150993");
		public static SymbolAtom z150995 = SymbolTable.getSymbol("st+get-type-modifiers");
		public static SymbolAtom z150997 = SymbolTable.getSymbol("st+get-parent");
		// applied to the method's complete name before "." and the method name, as RuleClosure2's (get-left-side (st+get-complete-name handle)) "." name.
		public static SymbolAtom z150999 = SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom z151001 = SymbolTable.getSymbol("z151001");
		public static SymbolAtom z151005 = SymbolTable.getSymbol("access-private");
		// its one caller (method declaration RuleClosure2.ProcessSequence) passes four arguments as this closure binds them and records the method as non-virtual when it answers true.
		public static SymbolAtom z151009 = SymbolTable.getSymbol("is-dotnet-non-virtual-method");
		// the name string closure 0 builds and hands to IsVirtualMethod/IsVirtualProperty.
		public static SymbolAtom z151011 = SymbolTable.getSymbol("dotnet-complete-method-name");
		// closure 0's first argument, the caller's CompleteName (st+get-complete-name of the method handle).
		public static SymbolAtom z151013 = SymbolTable.getSymbol("java-method-name");
		// the parameter's name part in (%variable mods (%var name) type).
		public static SymbolAtom z151023 = SymbolTable.getSymbol("%var");
		public static SymbolAtom z151035 = SymbolTable.getSymbol("z151035");
		// closure 1 binds a parameter's type to it and compares it with the primitive type nodes.
		public static SymbolAtom z151043 = SymbolTable.getSymbol("dotnet-primitive");
		public static SymbolAtom z151079 = SymbolTable.getSymbol("*dotnet-symbol-table*");
	}
}
