namespace Zenletia.JLCA.Closures3 {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.numbers;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.strings;
    using Zenletia.Kablok.Runtime.parser.sexpressions.hashmaps;
    using Zenletia.Kablok.Runtime.parser.sexpressions.factories;
    using Zenletia.Kablok.Runtime.parser.sexpressions.procedures;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.unifier;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.debugger;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
}
