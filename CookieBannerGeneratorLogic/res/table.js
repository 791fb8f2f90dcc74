                        cookie_table: [
{#entries#}                        ],