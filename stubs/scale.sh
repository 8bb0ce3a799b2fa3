#!/usr/bin/env bash
# Stand-in for the POS scale on the far end of the serial line; stubs/run.sh runs it through socat.
# The weigh command W ended by CR is answered with the weight now on the platter, any other command
# ended by CR with ?, each answer ended by CR LF. The platter is the file that SCALE_WEIGHT_FILE
# names, read at each command (no file: 0.00). Each command and answer is written to stderr.
while IFS= read -r -d $'\r' command; do
    if [ "$command" = W ]; then
        answer="$(cat "$SCALE_WEIGHT_FILE" 2>/dev/null || echo 0.00) lb"
    else
        answer="?"
    fi
    printf '%s\r\n' "$answer"
    printf 'scale: %q -> %s\n' "$command" "$answer" >&2
done
